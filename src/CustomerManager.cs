using System;

using System.Runtime.Remoting;

namespace Server
{
    // Main Server Class.
    internal class CustomerManager : MarshalByRefObject
    {
        // Constructor.
        public CustomerManager()
        {
        }

        // Returns a Customer from the identity.
        public General.Customer getCustomer(int id)
        {
            // Get the current user.
            // CurrentPrincipal is the identity on the thread running this remote call, so the
            // record reflects whoever the channel authenticated, not anyone tied to id.
            System.Security.Principal.IPrincipal principal = System.Threading.Thread.CurrentPrincipal;

            // Build the data.
            General.Customer customer = new General.Customer();
            // Identity.Name may be empty for an unauthenticated caller.
            customer.FirstName = principal.Identity.Name;
            customer.LastName = "User";
            customer.DateOfBirth = new DateTime(1970, 7, 4);

            // Return the data.
            return customer;
        }
    }
}
