/*
 * Loads report items from a web service and prints them as pages, each built from a header
 * template, as many item templates as fit, and a footer template. LoadData must complete, which
 * raises DataLoaded, before Print runs, because Print enumerates the stored items. One enumerator
 * is shared across the print callbacks, so each page resumes at the first item the previous page
 * could not fit. Header and footer get this control as DataContext, so they can bind to
 * PageNumber.
 */
using SilverlightPrintTest.Services;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Printing;

namespace SilverlightPrintTest
{
	public class EmployeeReport : FrameworkElement
	{
		public static readonly DependencyProperty ItemTemplateProperty
			= DependencyProperty.Register("ItemTemplate", typeof(DataTemplate), typeof(EmployeeReport), null);

		public static readonly DependencyProperty PageHeaderTemplateProperty
			= DependencyProperty.Register("PageHeaderTemplate", typeof(DataTemplate), typeof(EmployeeReport), null);

		public static readonly DependencyProperty PageFooterTemplateProperty
			= DependencyProperty.Register("PageFooterTemplate", typeof(DataTemplate), typeof(EmployeeReport), null);

		public static readonly DependencyProperty PageNumberProperty
			= DependencyProperty.Register("PageNumber", typeof(int), typeof(EmployeeReport), new PropertyMetadata(0));

		IEnumerable<EmployeeReportItem> _items;

		public event EventHandler DataLoaded;

		public EmployeeReport()
		{
		}

		#region Data Loading
		public void LoadData()
		{
			AdventureWorksServiceClient client = new AdventureWorksServiceClient();
			// Runs when the asynchronous call completes; on error it shows the message and leaves
			// the stored items unchanged without raising DataLoaded.
			client.GetEmployeeReportDataCompleted += (s, e) =>
			{
				if (e.Error != null)
				{
					MessageBox.Show(e.Error.Message);
					return;
				}
				_items = e.Result;
				if (DataLoaded != null)
					DataLoaded(this, EventArgs.Empty);
			};
			client.GetEmployeeReportDataAsync();
		}
		#endregion

		#region Report Printing
		public void Print()
		{
			PrintDocument pd = new PrintDocument();
			// Captured by all three handlers below; this is how the paging position carries over
			// between PrintPage calls.
			var itemsEnumerator = _items.GetEnumerator();

			pd.EndPrint += (s, e) =>
			{
				MessageBox.Show("Report complete.");
			};

			pd.BeginPrint += (s, e) =>
			{
				// Reset then MoveNext places the enumerator on the first item, since PrintPage
				// reads Current before it advances.
				itemsEnumerator.Reset();
				itemsEnumerator.MoveNext();
				PageNumber = 0;
			};

			pd.PrintPage += (s, e) =>
			{
				// Incremented before the templates load, so a header or footer bound to it shows 1
				// on the first page.
				PageNumber++;

				// create page template
				Grid page = new Grid();
				RowDefinition rd1 = new RowDefinition();
				rd1.Height = GridLength.Auto;
				RowDefinition rd2 = new RowDefinition();
				rd2.Height = new GridLength(1.0, GridUnitType.Star);
				RowDefinition rd3 = new RowDefinition();
				rd3.Height = GridLength.Auto;
				page.RowDefinitions.Add(rd1);
				page.RowDefinitions.Add(rd2);
				page.RowDefinitions.Add(rd3);

				FrameworkElement headerContent = PageHeaderTemplate.LoadContent() as FrameworkElement;
				headerContent.DataContext = this;
				// Measuring yields DesiredSize, whose height is subtracted below to find the room
				// left for items.
				headerContent.Measure(e.PrintableArea);
				Grid.SetRow(headerContent, 0);

				StackPanel itemsPanel = new StackPanel();
				Grid.SetRow(itemsPanel, 1);

				FrameworkElement footerContent = PageFooterTemplate.LoadContent() as FrameworkElement;
				footerContent.DataContext = this;
				footerContent.Measure(e.PrintableArea);
				Grid.SetRow(footerContent, 2);

				page.Children.Add(headerContent);
				page.Children.Add(itemsPanel);
				page.Children.Add(footerContent);

				// now start adding items to itemsPanel until it's too full to display another item
				double availableHeight = e.PrintableArea.Height - headerContent.DesiredSize.Height - footerContent.DesiredSize.Height;
				double cumulativeHeight = 0.0;
				bool lastItemMeasured = false;
				bool hasMoreItems = true;
				// Example: printable height 1000, header 100 and footer 50 leave 850; items of 200
				// each fit four (800), and the fifth brings the total to 1000, above 850, so the
				// loop stops.
				while (hasMoreItems && !lastItemMeasured)
				{
					FrameworkElement itemContent = ItemTemplate.LoadContent() as FrameworkElement;
					itemContent.DataContext = itemsEnumerator.Current;
					itemContent.Measure(e.PrintableArea);
					cumulativeHeight += itemContent.DesiredSize.Height;
					// An overflowing item is not added and the enumerator is not advanced, so that
					// item is measured again at the top of the next page.
					if (cumulativeHeight > availableHeight)
						lastItemMeasured = true;
					else
					{
						itemsPanel.Children.Add(itemContent);
						hasMoreItems = itemsEnumerator.MoveNext();
					}
				}

				e.PageVisual = page;
				// False only once MoveNext has passed the last item, which ends the print job.
				e.HasMorePages = hasMoreItems;
			};

			pd.Print("Employee Report");
		}
		#endregion

		#region Dependency Properties
		public DataTemplate ItemTemplate
		{
			get { return (DataTemplate)GetValue(ItemTemplateProperty); }
			set { SetValue(ItemTemplateProperty, value); }
		}

		public DataTemplate PageHeaderTemplate
		{
			get { return (DataTemplate)GetValue(PageHeaderTemplateProperty); }
			set { SetValue(PageHeaderTemplateProperty, value); }
		}

		public DataTemplate PageFooterTemplate
		{
			get { return (DataTemplate)GetValue(PageFooterTemplateProperty); }
			set { SetValue(PageFooterTemplateProperty, value); }
		}

		public int PageNumber
		{
			get { return (int)GetValue(PageNumberProperty); }
			// Private setter: only the print handlers change the page count.
			private set { SetValue(PageNumberProperty, value); }
		}
		#endregion
	}
}
