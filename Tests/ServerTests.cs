/*
 * Tests that start the server as a separate mono process and call it over TCP on localhost:1234.
 * Each test passes its remote calls to RunServer. RunServer waits for the server's startup line,
 * runs the calls, then closes the server's input so that it exits. The caller's name travels in
 * the logical call context under "user".
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Messaging;
using Server;
using Xunit;

namespace Tests
{
    public class ServerTests
    {
        static ServerTests()
        {
            // Done once in the static constructor because registering a second channel under the
            // same default name throws.
            ChannelServices.RegisterChannel(new TcpClientChannel(), false);
            // After this, new SomeCAO() is activated on the server rather than locally.
            RemotingConfiguration.RegisterActivatedClientType(typeof(SomeCAO), "tcp://localhost:1234");
        }

        // Starts Server.exe under mono, makes the calls, then ends it and returns what it printed.
        static string RunServer(Action calls)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + typeof(SomeCAO).Assembly.Location + "\"");
            info.UseShellExecute = false;
            info.RedirectStandardInput = info.RedirectStandardOutput = true;
            using (Process server = Process.Start(info))
            {
                try
                {
                    // The server prints this line only after its channel is configured, so calls
                    // made before it would fail.
                    Assert.StartsWith("Server started", server.StandardOutput.ReadLine());
                    calls();
                }
                finally
                {
                    // Ends the server's Console.ReadLine so Main returns, even when an assert
                    // fails.
                    server.StandardInput.Close();
                }
                return server.StandardOutput.ReadToEnd();
            }
        }

        [Fact]
        public void GetCustomerReturnsTheSignedInCaller()
        {
            Type type = typeof(SomeCAO).Assembly.GetType("Server.CustomerManager");
            MethodInfo getCustomer = type.GetMethod("getCustomer");
            RunServer(delegate
            {
                object manager = Activator.GetObject(type, "tcp://localhost:1234/CustomerManager.rem");
                // The server's SignIn sink turns this value into the principal of the call.
                CallContext.LogicalSetData("user", "carol");
                General.Customer carol = (General.Customer)getCustomer.Invoke(manager, new object[] { 7 });
                Assert.Equal("carol", carol.FirstName);
                Assert.Equal("User", carol.LastName);
                Assert.Equal(new DateTime(1970, 7, 4), carol.DateOfBirth);

                // With no name in the call context, SignIn signs the call in as "".
                CallContext.FreeNamedDataSlot("user");
                General.Customer nobody = (General.Customer)getCustomer.Invoke(manager, new object[] { 7 });
                Assert.Equal("", nobody.FirstName);
            });
        }

        [Fact]
        public void DoSomethingPrintsOnTheServer()
        {
            string printed = RunServer(delegate
            {
                SomeCAO cao = new SomeCAO();
                cao.doSomething();
            });
            Assert.Contains("Called Version 2.0.0.1 CAO", printed);
        }
    }
}
