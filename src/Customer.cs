using System;

namespace General
{
    // Customer record, sent to the caller by value.
    [Serializable]
    public class Customer
    {
        public string FirstName;
        public string LastName;
        public DateTime DateOfBirth;
    }
}
