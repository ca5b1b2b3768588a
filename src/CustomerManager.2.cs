/*
 * Returns a customer record only to callers whose thread principal belongs to the local machine's
 * RemotingUsers group, and otherwise throws.
 */
using System;
using General;
using System.Security.Principal;
using System.Threading;

namespace Server
{
    class CustomerManager: MarshalByRefObject 
    {
        public CustomerManager()
        {
        }

        public Customer getCustomer(int id)
        {
            string localMachineName = System.Environment.MachineName;
            IPrincipal curPrincipal = Thread.CurrentPrincipal;
            // The role name is qualified with this machine's name, so it checks the local group,
            // not a domain group. Failing the check throws before any customer is built.
            if(!curPrincipal.IsInRole(localMachineName + @"\RemotingUsers"))
                throw( new UnauthorizedAccessException("The user is not in group RemotingUsers") );
            // Every authorized call gets a new Customer with the same fixed field values.
            return  new Customer()
            {
                FirstName = "John",
                LastName = "Doe",
                DateOfBirth = new DateTime(1970, 07, 04)
            };
        }
    }
}
