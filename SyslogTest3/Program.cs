/*
 * Sends a list of text messages to a syslog receiver over UDP or TCP, repeating the list until a
 * set number of sends is reached. Command-line arguments of the form Key=value choose the target
 * host, port, transport, send count and message source. Messages come from a file (one per
 * non-empty line), from a single Message= argument, or from a built-in sample set, in that order
 * of precedence. The list is cycled in order, with a short sleep after each send. UDP sends each
 * message as one datagram, while TCP sends them on one stream with a newline after each.
 */
using System;

using System.Net.Sockets;

using System.Collections;

using System.IO;

using System.Text;
namespace SendSyslogMessage
{
 class Program

 {

 static void Main(string[] args)

 {         

 string destip = "127.0.0.1";

 // Counts total sends, not passes over the list: with 3 messages and Counter=7 the sends are
 // m1,m2,m3,m1,m2,m3,m1.
 int cntmax = 1000;

 int port = 514;

 // Records that Port= was given, so the TCP default below does not replace an explicit Port=514.
 bool portset = false;

 // Zero selects UDP, and any other value takes the TCP branch.
 int conntype = 0;

 string message = "";

 string filename = "";

 

 // Every argument is tested against every prefix, in order, so a repeated key keeps its last
 // value. Convert.ToInt32 throws on a non-numeric Counter, Port or ConnectionType, and nothing
 // here catches it.
 foreach (string arg in args) 

 { 

    if (arg.StartsWith("SyslogServer="))

    {

        // The value is everything after the prefix, so "SyslogServer=" alone yields an empty
        // string, which the check further down rejects.
        destip = arg.Substring("SyslogServer=".Length, arg.Length-"SyslogServer=".Length);

    }

    if (arg.StartsWith("Counter="))

    {

        cntmax=Convert.ToInt32(arg.Substring("Counter=".Length, arg.Length-"Counter=".Length));

    }

    if (arg.StartsWith("Port="))

    {

        port = Convert.ToInt32(arg.Substring("Port=".Length, arg.Length-"Port=".Length));

        portset = true;

    }

    if (arg.StartsWith("ConnectionType="))

    {

        conntype = Convert.ToInt32(arg.Substring("ConnectionType=".Length, arg.Length-"ConnectionType=".Length));

    }

    if (arg.StartsWith("Message="))

    {

        message = arg.Substring("Message=".Length, arg.Length-"Message=".Length);

    }

    if (arg.StartsWith("File="))

    {

        filename = arg.Substring("File=".Length, arg.Length-"File=".Length);

    }

    // Help ends the program before anything is sent, whatever other arguments surround it.
    if (arg.StartsWith("/?"))

    {

     {

       Console.WriteLine("Syntax ==> TestReceiver Server=<> Port=<> ConnectionType=<> Counter=<> Message=<> File=<> \n\n Server=<SyslogServer IP Address> : Default: 127.0.0.1 \n Port=<Port No> Default UDP: 514 - For TCP default is 1468 \n ConnectionType=0 for UDP or 1 for TCP - Default: 0 \n Counter=<# of messages to send> Default: 1000 \n Message=<Message to send>\n File=<Full pathname of file containing messages>\n\n Example1 - TestReceiver File=c:\\test\\samplemessages ==> TestReceiver will read all messages from file and send to 127.0.0.1 Port 514 ConnectionType=0\n Example2 - TestReceiver SyslogServer=10.10.3.4 ConnectionType=1 Messages=\"Test Message\" ==> Sends TCP message to target on default port 1468\n\n Note: By default 1000 messages will sent. To reduce number of messages change Counter= parameter \n");

     return; }

    }



    }



     // Only an empty host is rejected here, and any other string goes straight to the client
     // constructors.
     if (destip.Length == 0)

     {

       Console.WriteLine("Syntax = SendSyslogMessage SyslogServer=<Syslog Server> Counter=<# of messages to send> Port=<PortNo - Default 514");

       return;

     }

 Console.WriteLine("Server = " + destip + " Port = " + port.ToString() + " ConnectionType= " + conntype.ToString() + " Counter=" + cntmax.ToString() + " Message=" + message + " File=" + filename);



 ArrayList messarray = new ArrayList();

 // File= takes precedence, so Message= is ignored when both are given. A missing file leaves the
 // list empty, and the count check below then exits without sending.
 if (filename.Length > 0)

 {

    if (File.Exists(filename))

    {

        string line;



        StreamReader sr = new StreamReader(filename);

        while ((line = sr.ReadLine()) != null)

        {

            // Blank lines are skipped, so they are never sent as empty messages.
            if (line.Length > 0)

                messarray.Add(line);



        }

        sr.Close();



    }else{

        Console.WriteLine("FileName not found");

    }

 } else if (message.Length > 0)

 {

  messarray.Add(message);

 }else{

  // These 17 samples are used when neither File= nor Message= is given. With the default
  // Counter=1000 that is 58 full passes (986 sends) plus the first 14 samples of a 59th pass.
  messarray.Add(@"<30>2020-01-07T11:31:04-05:00 NASNODE-2 audit_config[18657]: request: 10; uid: 0; sid: SID: S-1-22-1-0; remote_addr: 203.0.113.10; uri: / 4 / protocols / nfs / exports / 3; method: PUT; args[1 / 2]: {""max_file_size"": ""@DEFAULT"", ""map_lookup_uid"": ""@DEFAULT"", ""read_transfer_multiple"": ""@DEFAULT"", ""read_transfer_size"": ""@DEFAULT"", ""security_flavors"": ""@DEFAULT"", ""write_unstable_reply"": ""@DEFAULT"", ""read_transfer_max_size"": ""@DEFAULT"", ""write_filesync_reply"": ""@DEFAULT"", ""map_root"": ""@DEFAULT"", ""write_datasync_action"": ""@DEFAULT "", ""block_size"": ""@DEFAULT"", ""write_transfer_size"": ""@DEFAULT"", ""map_non_root"": ""@DEFAULT"", ""read_write_clients"": [""host-a1.example"", ""host-b2.example"", ""203.0.113.10""], ""symlinks"": ""@DEFAULT"", ""commit_asynchronous"": ""@DEFAULT"", ""write_unstable_action"": ""@DEFAULT"", ""setattr_asynchronous"": ""@DEFAULT"", ""can");

  messarray.Add(@"<30>2020-01-07T11:31:04-05:00 NASNODE-2) audit_config[18657]: request: 10; uid: 0; sid: SID: S - 1 - 22 - 1 - 0; remote_addr: 203.0.113.10; uri: / 4 / protocols / nfs / exports / 3; method: PUT; args[1 / 2]: {""max_file_size"": ""@DEFAULT"", ""map_lookup_uid"": ""@DEFAULT"", ""read_transfer_multiple"": ""@DEFAULT"", ""read_transfer_size"": ""@DEFAULT"", ""security_flavors"": ""@DEFAULT"", ""write_unstable_reply"": ""@DEFAULT"", ""read_transfer_max_size"": ""@DEFAULT"", ""write_filesync_reply"": ""@DEFAULT"", ""map_root"": ""@DEFAULT"", ""write_datasync_action"": ""@DEFAULT "", ""block_size"": ""@DEFAULT"", ""write_transfer_size"": ""@DEFAULT"", ""map_non_root"": ""@DEFAULT"", ""read_write_clients"": [""host-a1.example"", ""host-b2.example"", ""203.0.113.10""], ""symlinks"": ""@DEFAULT"", ""commit_asynchronous"": ""@DEFAULT"", ""write_unstable_action"": ""@DEFAULT"", ""setattr_asynchronous"": ""@DEFAULT"", ""can");

  messarray.Add(@"<30>2020-01-07T11:31:04-05:00NASNODE-2 audit_config[18657]: request: 10; args[2 / 2]: _set_time"": ""@DEFAULT"", ""clients"": [""host-a1.example"", ""host-b2.example"", ""203.0.113.10""], ""return_32bit_file_ids"": ""@DEFAULT"", ""readdirplus"": ""@DEFAULT"", ""write_transfer_multiple"": ""@DEFAULT"", ""encoding"": ""@DEFAULT"", ""root_clients"": [""host-a1.example"", ""host-b2.example"", ""203.0.113.10""], ""map_failure"": ""@DEFAULT"", ""write_datasync_reply"": ""@DEFAULT"", ""time_delta"": ""@DEFAULT"", ""write_filesync_action"": ""@DEFAULT"", ""directory_transfer_size"": ""@DEFAULT"", ""write_transfer_max_size"": ""@DEFAULT""}");

  messarray.Add(@"<30>2020-01-07T11:31:04-05:00 NASNODE-2 audit_config[18657]: request: 10; args[2 / 2]: _set_time"": ""@DEFAULT"", ""clients"": [""host-a1.example"", ""host-b2.example"", ""203.0.113.10""], ""return_32bit_file_ids"": ""@DEFAULT"", ""readdirplus"": ""@DEFAULT"", ""write_transfer_multiple"": ""@DEFAULT"", ""encoding"": ""@DEFAULT"", ""root_clients"": [""host-a1.example"", ""host-b2.example"", ""203.0.113.10""], ""map_failure"": ""@DEFAULT"", ""write_datasync_reply"": ""@DEFAULT"", ""time_delta"": ""@DEFAULT"", ""write_filesync_action"": ""@DEFAULT"", ""directory_transfer_size"": ""@DEFAULT"", ""write_transfer_max_size"": ""@DEFAULT""} EMCNAS2 - 1#");

  messarray.Add(@"<30>2020-01-02T12:34:17-05:00 NASNODE-2 sshd[35000]: Accepted publickey for EXAMPLE\jdoe from 203.0.113.10 port 50302 ssh2: RSA SHA256:5RHXgD7Z+xRtSfpcED45VpivoKLouUw5XsRN2nfApJw");

  messarray.Add(@"<30>2020-01-02T12:39:45-05:00 NASNODE-2 sshd[92157]: Failed password for invalid user abcdef from 203.0.113.10 port 51842 ssh2");

  messarray.Add(@"<30>2020-01-02T12:51:50-05:00 NASNODE-2 audit_protocol[74714]: bSample|11112|Data|2|203.0.113.20|NFS|WRITE|SUCCESS|FILE|5167066420|/ifs/dmnas/data/sapmnt-sap/pr1/global/sapcontrol/1_52013_52014_28_2_20_scspr1-vip");

  messarray.Add(@"<30>2020-01-02T12:30:30-05:00 NASNODE-2 audit_protocol[20190]: CTester|1006030|Data|2|203.0.113.30|SMB|READ|SUCCESS|FILE|4690343529|/ifs/dmnas/data/TMMSPROD/TMMS/Uniface9.7/common/bin/commons-collections.jar");

  messarray.Add(@"<30>2019-12-18T20:06:49-06:00 NASNODE-1 audit_protocol[2203]: DUser|1000004|System|1|192.168.114.1|SMB|OPEN|SUCCESS|1048705|DIR|CREATED|4297524916|/ifs/MyData/Test/New folder (4)");

  messarray.Add(@"<30>2019-12-18T20:07:34-06:00 NASNODE-1 audit_protocol[2203]: DUse|1000004|System|1|192.168.114.1|SMB|OPEN|SUCCESS|1442207|FILE|CREATED|4297197477|/ifs/MyData/Test/New Text Document (2).txt");

  messarray.Add(@"<30>2019-12-18T20:11:58-06:00 NASNODE-1 audit_protocol[2203]: DUser|1000004|System|1|192.168.114.1|SMB|OPEN|SUCCESS|1048704|FILE|OPENED|4297263255|/ifs/MyData/Test/RenameFile.txt");

  messarray.Add(@"<30>2019-12-18T20:38:43-06:00 NASNODE-1 audit_protocol[2203]: DUser|1000004|System|1|192.168.114.1|SMB|OPEN|SUCCESS|1048705|DIR|OPENED|4297263254|/ifs/MyData/Test");

  messarray.Add(@"<30>2019-12-18T20:17:51-06:00 NASNODE-1 audit_protocol[2203]: DUser|1000004|System|1|192.168.114.1|SMB|DELETE|SUCCESS|DIR|4297263272|/ifs/MyData/Test/New folder (2)");

  messarray.Add(@"<30>2019-12-18T20:10:10-06:00 NASNODE-1 audit_protocol[2203]: DUser|1000004|System|1|192.168.114.1|SMB|DELETE|SUCCESS|FILE|4297197477|/ifs/MyData/Test/New Text Document (2).txt");

  messarray.Add(@"<30>2019-12-18T20:11:58-06:00 NASNODE-1 audit_protocol[2203]: DUser|1000004|System|1|192.168.114.1|SMB|RENAME|SUCCESS|FILE|4297263255|/ifs/MyData/Test/New Text Document.txt|/ifs/MyData/Test/RenameFile.txt");

  messarray.Add(@"<30>2019-12-18T20:16:24-06:00 NASNODE-1 audit_protocol[2203]: DUser|1000004|System|1|192.168.114.1|SMB|SET_SECURITY|SUCCESS|FILE|4297263255|/ifs/MyData/Test/RenameFile.txt");

  messarray.Add(@"<30>2019-12-18T20:18:53-06:00 NASNODE-1 audit_protocol[2203]: DUser|1000004|System|1|192.168.114.1|SMB|RENAME|SUCCESS|DIR|4297328692|/ifs/MyData/Test/New folder (3)|/ifs/MyData/Test/Fox");

 }



 // This is reached only when the file was missing or held no non-empty lines.
 if (messarray.Count == 0)

 {

    return;

 }



 if (conntype == 0)

 {

    // The constructor sets the default remote host and port, so Send with only a buffer and length
    // goes there.
    UdpClient client = new UdpClient(destip,port);

    int i = 0;

    // The outer loop restarts the list, and the inner check stops mid-pass once i reaches cntmax.
    // A Counter of zero or less sends nothing.
    while (i < cntmax)

    {



      foreach (String message2 in messarray)

      {

        if (i >= cntmax )

        {

            break;

        }

        try

        {

           // The message is encoded as UTF-8 and sent whole, with no terminator, as a single
           // datagram.
           byte[] content = Encoding.UTF8.GetBytes(message2);

           client.Send(content, content.Length);

           Console.Write("",i);

           System.Threading.Thread.Sleep(1);

           i++;

         }catch (Exception e)

         {

            // Any send error is printed and ends the run, but the client is still closed
            // afterwards.
            Console.WriteLine(e.ToString());

            // Setting i to cntmax is needed because break only leaves the foreach, and without it
            // the while loop would start another pass.
            i=cntmax;

            break;

         }

      }

    }

    client.Close();

 }

 else

 {

    // The TCP default applies only when no Port= was given. An explicit Port=514 stays because
    // portset is true.
    if (port == 514 && !portset)

    {

        port = 1468;

    }

    TcpClient client = null;

    NetworkStream netstream = null;

    try

    {

       // The constructor connects at once, so an unreachable host goes straight to the catch and
       // nothing is sent.
       client = new TcpClient(destip, port);

       netstream = client.GetStream();

    

       int i = 0;

       // The counting matches the UDP branch, but a write error here skips to the outer catch
       // rather than being handled per message.
       while (i < cntmax)

       {

        


         foreach (String message2 in messarray)

         {

            if (i >= cntmax )

            {

                break;

            }        



           // One message a line, as the receiver reads them

           byte[] content = Encoding.UTF8.GetBytes(message2 + "\n");

           netstream.Write(content, 0, content.Length);



           Console.Write("",i);

           System.Threading.Thread.Sleep(1);

           i++;

         }







       }





       // The stream is closed before its client on the normal path.
       netstream.Close();

       client.Close();

    }

    catch (Exception e)

    {

       // Only the exception message is printed, without a trailing newline.
       Console.Write("Error sending messages " + e.Message);

       // The null checks are needed because the failure may come before the client or the stream
       // was assigned.
       if (netstream != null)

       {

          netstream.Close();

       }

       if (client != null)

       {

          client.Close();

       }

    }



 }



 }

 }

}
