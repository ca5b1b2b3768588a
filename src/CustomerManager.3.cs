/*
 * Returns one fixed customer, John Doe born 4 July 1970, for any id; MarshalByRefObject lets
 * remote callers use it by reference.
 */
using General;
using System;

namespace Server
{
	internal class CustomerManager : MarshalByRefObject
	{
		public CustomerManager()
		{
		}

		public Customer getCustomer(int id)
		{
			var c1 = new Customer();
			c1.FirstName = "John";
			c1.LastName = "Doe";
			var dob = new DateTime(1970, 07, 04);
			c1.DateOfBirth = dob;
			return c1;
		}
	}
}
