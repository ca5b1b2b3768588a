/*
 * Object reached by reference across app domains whose one method prints a fixed console line.
 */
using System;

namespace Server
{
    public class SomeCAO : MarshalByRefObject
    {
        public SomeCAO() { }
        public void doSomething()
        {
            Console.WriteLine("Called Version 1.0.1.1 CAO");
        }
    }
}
