/*
 * Runs the built sender as a separate process with Key=Value arguments and checks what it delivers
 * to loopback listeners bound beforehand, or what it prints. Each network test uses its own port.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Tests
{
	// The built sender against listeners of the tests' own on loopback.
	public class SenderTests
	{
		static string[] ReceiveUdp(int port, int count, params string[] args)
		{
			// Binding before the sender starts lets its datagrams wait in the socket buffer, since
			// receiving starts only after RunMono returns.
			using (UdpClient listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, port)))
			{
				listener.Client.ReceiveTimeout = 20000;
				Harness.RunMono(Harness.Sender, args);
				string[] received = new string[count];
				IPEndPoint from = null;
				for (int i = 0; i < count; i++)
					received[i] = Encoding.ASCII.GetString(listener.Receive(ref from));
				// The short timeout then proves no extra datagram came: Receive must throw rather
				// than return.
				listener.Client.ReceiveTimeout = 500;
				Assert.Throws<SocketException>(() => listener.Receive(ref from));
				return received;
			}
		}

		[Fact]
		public void SendsTheLinesOfAFileCounterTimesOverUdp()
		{
			string file = Path.Combine(Harness.NewFolder(), "messages.txt");
			File.WriteAllText(file, "<30>first line\n<30>second line\n");
			// Two lines with Counter=3 cycle back to the start: first, second, first.
			Assert.Equal(new[] { "<30>first line", "<30>second line", "<30>first line" }, ReceiveUdp(15601, 3, "Port=15601", "File=" + file, "Counter=3"));
		}

		[Fact]
		public void SendsTheBuiltInSamplesWithoutMessageOrFile()
		{
			string[] received = ReceiveUdp(15602, 2, "Port=15602", "Counter=2");
			Assert.StartsWith("<30>2020-01-07T11:31:04-05:00 NASNODE-2 audit_config", received[0]);
			Assert.StartsWith("<30>2020-01-07T11:31:04-05:00 NASNODE-2)", received[1]);
		}

		[Fact]
		public async Task SendsOverTcpToPort1468ByDefault()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 1468);
			listener.Start();
			try
			{
				// Runs on another task because the sender blocks until AcceptTcpClient takes its
				// connection.
				Task<string> sent = Task.Run(() => Harness.RunMono(Harness.Sender, "ConnectionType=1", "Message=<30>tcp", "Counter=2"));
				// ReadToEnd finishes only when the sender closes the connection, and each message
				// arrives ending in a newline.
				using (TcpClient client = listener.AcceptTcpClient())
				using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII))
					Assert.Equal("<30>tcp\n<30>tcp\n", reader.ReadToEnd());
				Assert.Contains("Port = 514 ConnectionType= 1", await sent);
			}
			finally
			{
				// Stopping in finally frees port 1468 even when an assertion fails.
				listener.Stop();
			}
		}

		[Fact]
		public void HelpDescribesTheArguments()
		{
			Assert.Contains("ConnectionType=0 for UDP or 1 for TCP", Harness.RunMono(Harness.Sender, "/?"));
		}
	}
}
