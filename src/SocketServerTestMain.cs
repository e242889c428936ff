/*
 * Accepts IPv4 TCP connections on port 9876, one at a time: Main starts an asynchronous accept and
 * blocks until it completes, and the callback reports the connection and then closes it.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace SocketServerTest
{
	class SocketServerTestMain
	{
		static void Main(string[] args)
		{
		    // Create a server listening socket and just wait for
		    // a client to connect.
		    Socket listenSocket =
                    new Socket(AddressFamily.InterNetwork,
                                          SocketType.Stream,
                                          ProtocolType.Tcp);
            listenSocket.Bind(
                        new IPEndPoint(IPAddress.Any, 9876));
            listenSocket.Listen(10);

            // Waiting on the handle keeps at most one accept pending; the loop never exits.
            for (;;)
                listenSocket.BeginAccept(new AsyncCallback(s_asyncAccept),
                        listenSocket).AsyncWaitHandle.WaitOne();
        }

        static void s_asyncAccept(IAsyncResult ar)
        {
            // AsyncState is the listening socket given to BeginAccept.
            Socket listenSocket = (Socket)ar.AsyncState;
            Socket clientSocket = listenSocket.EndAccept(ar);
            Console.Out.WriteLine("we are connected !!!");
            clientSocket.Close();
        }
	}
}
