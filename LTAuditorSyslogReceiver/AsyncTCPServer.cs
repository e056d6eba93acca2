using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;


namespace LTAuditorSyslogReceiver
{
    /// <summary>
    /// Accepts TCP clients and collects ASCII text until "&lt;EOF&gt;" appears. It then echoes all
    /// of that text back and closes the socket.
    /// </summary>
    class AsyncTCPServer
    {
        

        public AsyncTCPServer()
        {
        }
   
        /// <summary>
        /// Per-connection state carried through each BeginReceive. sb keeps growing across reads
        /// until the tag arrives.
        /// </summary>
        public class StateObject
        {
            // Client  socket.
            public Socket workSocket = null;
            // Size of receive buffer.
            public const int BufferSize = 1024;
            // Receive buffer.
            public byte[] buffer = new byte[BufferSize];
            // Received data string.
            public StringBuilder sb = new StringBuilder();
        }

        public class AsynchronousSocketListener
        {
            // Thread signal.
            public static ManualResetEvent allDone = new ManualResetEvent(false);

            public AsynchronousSocketListener()
            {
            }

            public static void StartListening()
            {
                // Establish the local endpoint for the socket.
                IPAddress ipAddress = Array.Find(Dns.GetHostEntry(Dns.GetHostName()).AddressList, a => a.AddressFamily == AddressFamily.InterNetwork) ?? IPAddress.Loopback;
                // Binds only the first IPv4 address of the host, or loopback if there is none, on
                // fixed port 1468. Other interfaces are not listened on.
                IPEndPoint localEndPoint = new IPEndPoint(ipAddress, 1468);
                Console.WriteLine(ipAddress.ToString());

                // Create a TCP/IP socket.
                Socket listener = new Socket(ipAddress.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

                // Bind the socket to the local endpoint and listen for incoming connections.
                try
                {
                    listener.Bind(localEndPoint);
                    // Up to 100 connections may wait in the backlog before new ones are refused.
                    listener.Listen(100);

                    // The loop never ends by itself. Only an exception gets to the console prompt
                    // below.
                    while (true)
                    {
                        // Set the event to nonsignaled state.
                        allDone.Reset();

                        // Start an asynchronous socket to listen for connections.
                        Console.WriteLine("Waiting for a connection...");
                        listener.BeginAccept(
                            new AsyncCallback(AcceptCallback),
                            listener);

                        // Wait until a connection is made before continuing.
                        allDone.WaitOne();
                    }

                }
                catch (Exception e)
                {
                    Console.WriteLine(e.ToString());
                }

                Console.WriteLine("\nPress ENTER to continue...");
                Console.Read();

            }

            public static void AcceptCallback(IAsyncResult ar)
            {
                // Signal the main thread to continue.
                allDone.Set();

                // Get the socket that handles the client request.
                Socket listener = (Socket)ar.AsyncState;
                // Exceptions here are raised on the callback thread, so the try in StartListening
                // does not catch them.
                Socket handler = listener.EndAccept(ar);

                // Create the state object.
                StateObject state = new StateObject();
                state.workSocket = handler;
                handler.BeginReceive(state.buffer, 0, StateObject.BufferSize, 0,
                    new AsyncCallback(ReadCallback), state);
            }

           

            /// <summary>
            /// Bytes above 0x7F decode as '?' under ASCII.
            /// </summary>
            public static void ReadCallback(IAsyncResult ar)
            {
                String content = String.Empty;

                // Retrieve the state object and the handler socket
                // from the asynchronous state object.
                StateObject state = (StateObject)ar.AsyncState;
                Socket handler = state.workSocket;

                // Read data from the client socket. 
                int bytesRead = handler.EndReceive(ar);

                // Zero bytes means the peer has finished sending.
                if (bytesRead > 0)
                {
                    // There  might be more data, so store the data received so far.
                    state.sb.Append(Encoding.ASCII.GetString(
                        state.buffer, 0, bytesRead));

                    // Prints the whole text gathered so far after every read, so earlier chunks
                    // are printed again.
                    Console.WriteLine(state.sb.ToString());

                    // Check for end-of-file tag. If it is not there, read 
                    // more data.
                    content = state.sb.ToString();
                    // Searches everything received so far, so a tag split across two 1024-byte
                    // reads is still found. Once it is found, no further read is posted.
                    if (content.IndexOf("<EOF>") > -1)
                    {
                        // All the data has been read from the 
                        // socket. Display it on the console.
                        Console.WriteLine("Read {0} bytes from socket. \n Data : {1}",
                            content.Length, content);
                        // Echo the data back to the client.
                        Send(handler, content);
                    }
                    else
                    {
                        // Not all data received. Get more.
                        handler.BeginReceive(state.buffer, 0, StateObject.BufferSize, 0,
                        new AsyncCallback(ReadCallback), state);
                    }
                }
                else
                {
                    // The client closed the connection.
                    handler.Shutdown(SocketShutdown.Both);
                    handler.Close();
                }
            }

            private static void Send(Socket handler, String data)
            {
                // Convert the string data to byte data using ASCII encoding.
                byte[] byteData = Encoding.ASCII.GetBytes(data);

                // Begin sending the data to the remote device.
                handler.BeginSend(byteData, 0, byteData.Length, 0,
                    new AsyncCallback(SendCallback), handler);
            }
            /// <summary>
            /// The socket is closed whether EndSend succeeds or throws.
            /// </summary>
            private static void SendCallback(IAsyncResult ar)
            {
                try
                {                    
                    Socket handler = (Socket)ar.AsyncState;
                    int bytesSent = handler.EndSend(ar);
                    Console.WriteLine("Sent {0} bytes to client.", bytesSent);

                    handler.Shutdown(SocketShutdown.Both);
                    handler.Close();

                }
                catch (Exception e)
                {
                    Console.WriteLine(e.ToString());
                    ((Socket)ar.AsyncState).Close();
                }
            }
        }


    }
}
