/*
 * An immutable pair of an emoticon's name and image URL, set once through the constructor.
 */
namespace EmoticonExample
{
    public class Emoticon
    {
        public Emoticon(string name, string imageUrl)
        {
            Name = name;
            ImageUrl = imageUrl;
        }

        public string Name { get; private set; }

        public string ImageUrl { get; private set; }
    }
}
