/*
 * Extends the authentication user with an optional friendly name. DisplayName shows that name when
 * it is set and otherwise falls back to the login Name.
 */
using System.ServiceModel.DomainServices.Server.ApplicationServices;
using System.Web;

namespace Chapter17.Web
{
    public class User : UserBase
    {

        private string _FriendlyName;
        /// <summary>
        /// A null or empty FriendlyName falls back to Name, so FriendlyName "" with Name "user1"
        /// yields "user1".
        /// </summary>
        public string DisplayName
        {
            get
            {
                // return the FriendlyName if it is not empty,
                // otherwise return the Name
                if (!string.IsNullOrEmpty(this.FriendlyName))
                {
                    return this.FriendlyName;
                }
                else
                {
                    return this.Name;
                }
            }
        }

        public string FriendlyName
        {
            get
            {
                return _FriendlyName;
            }
            set
            {
                _FriendlyName = value;
            }
        }
    }
}
