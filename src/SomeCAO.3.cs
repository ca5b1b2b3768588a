/*
 * Remotable by reference, so each call runs where the object lives and prints a console line
 * there.
 */
using System;

namespace Server
{
    public class SomeCAO : MarshalByRefObject
    {
        public SomeCAO()
        {
        }

        public void doSomething()
        {
            Console.WriteLine("Called Version 1.0.0.1 CAO");
        }
    }
}
