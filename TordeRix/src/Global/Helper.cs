using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Xamarin.Forms;

namespace TordeRix.Global
{
    public class Helper
    {
        public Helper()
        {
        }

        /// <summary>
        /// Pops to page.
        /// </summary>
        /// <returns>The to page.</returns>
        /// <param name="destination">Destination.</param>
        /// <param name="navigation">Navigation.</param>
        public static async Task PopToPage(Type destination, INavigation navigation)
        {
            // With no destination nothing is removed or popped.
            if (destination == null) return;
            var popped = new List<Page>();
            var secs = navigation.NavigationStack.ToList();
            // Reversed so index 0 is the current page and the walk goes from the top of the stack
            // down.
            secs.Reverse();
            // Throws on an empty stack; the current page is left for the PopAsync call below.
            secs.RemoveAt(0); // remove the current page
            foreach (var currentPage in secs)
            {
                // Stops at the first page of the destination type, so only pages above it are
                // collected.
                if (currentPage.GetType() == destination) break;
                popped.Add(currentPage);
            }


            foreach (var poppedPage in popped)
            {
                // Pages are removed without animation before the single pop, so the user sees one
                // transition. If the type is not found, every page below the current one is
                // removed.
                navigation.RemovePage(poppedPage);
            }

            await navigation.PopAsync(false);
            GC.Collect();
        }

        /// <summary>
        /// Validates the email
        /// </summary>
        /// <returns><c>true</c>, if email was valid, <c>false</c> otherwise.</returns>
        /// <param name="email">Email.</param>
        public static bool IsValidEmail(string email)
        {
            bool result = true;
            // Matching ignores case, so capital letters before and after the @ are accepted. A null
            // email makes Regex throw.
            if (!Regex.IsMatch(email, "^(?(\")(\".+?(?<!\\\\)\"@)|(([0-9a-z]((\\.(?!\\.))|[-!#\\$%&'\\*\\+/=\\?\\^`\\{\\}\\|~\\w])*)(?<=[0-9a-z])@))(?(\\[)(\\[(\\d{1,3}\\.){3}\\d{1,3}\\])|(([0-9a-z][-\\w]*[0-9a-z]*\\.)+[a-z0-9][\\-a-z0-9]{0,22}[a-z0-9]))$", RegexOptions.IgnoreCase))
            {
                // Shows the alert itself, so callers should not show a second message.
                UserDialogs.Instance.Alert("Please insert a valid email address ");
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Pops to page wth return.
        /// </summary>
        /// <returns>The to page wth return.</returns>
        /// <param name="destination">Destination.</param>
        /// <param name="navigation">Navigation.</param>
        public static async Task<bool> PopToPageWthReturn(Type destination, INavigation navigation)
        {
            // Same steps as PopToPage, but reports false when no destination is given and true
            // otherwise, even when the type was not on the stack.
            if (destination == null) return false;
            var popped = new List<Page>();
            var secs = navigation.NavigationStack.ToList();
            secs.Reverse();
            secs.RemoveAt(0); // remove the current page
            foreach (var currentPage in secs)
            {
                if (currentPage.GetType() == destination) break;
                popped.Add(currentPage);
            }


            foreach (var poppedPage in popped)
            {
                navigation.RemovePage(poppedPage);
            }
            await navigation.PopAsync(false);
            GC.Collect();
            return true;
        }

        /// <summary>
        /// Check the existing page.
        /// </summary>
        /// <returns><c>true</c>, if existing page was checked, <c>false</c> otherwise.</returns>
        /// <param name="pageType">Page type.</param>
        /// <param name="navigation">Navigation.</param>
        public static bool CheckExistingPage(Type pageType, INavigation navigation)
        {
            try
            {
                // Exceptions from the stack are swallowed and reported as false.
                return navigation.NavigationStack.Any(p => p.GetType() == pageType);
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Gets the existing page type.
        /// </summary>
        /// <returns>The existing page type.</returns>
        /// <param name="pageType">Page type.</param>
        /// <param name="navigation">Navigation.</param>
        public static Page GetExistingPageType(Type pageType, INavigation navigation)
        {
            try
            {
                // Returns the first matching page from the bottom of the stack, or null.
                return navigation.NavigationStack.Where(p => p.GetType() == pageType).FirstOrDefault();
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Gets the existing page.
        /// </summary>
        /// <returns>The existing page.</returns>
        /// <param name="page">Page.</param>
        /// <param name="navigation">Navigation.</param>
        public static Page GetExistingPage(Page page, INavigation navigation)
        {
            try
            {
                // Matches by reference, so only this exact instance is found.
                return navigation.NavigationStack.Where(p => p == page).FirstOrDefault();
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Generates the random room.
        /// </summary>
        /// <returns>The random room.</returns>
        public static string GenerateRandomRoom()
        {
            Random random = new Random();

            // The result is discarded; this line has no effect on the room ID.
            Convert.ToChar(Convert.ToInt32(Math.Floor(26 * random.NextDouble() + 65)));
            char[] chars = { 'A', 'B', 'C', 'F', 'S' };
            // Gives a letter from chars and a number from 1 to 29, for example "C17". Different
            // calls can return the same ID.
            var i = random.Next(5);
            var j = random.Next(1, 30);
            string roomId = chars[i].ToString() + j.ToString();
            return roomId;
        }
    }
}
