/*
 * Prints a fixed message when called; MarshalByRefObject lets it be called by reference across
 * application domains.
 */
using System;

namespace Server {
    public class SomeCAO : MarshalByRefObject {

        public SomeCAO() {
        }

        public void doSomething() {
            // The message goes to the console of the process hosting the object.
            Console.WriteLine("Called Version 2.0.0.1 CAO");
        }

    }
}
