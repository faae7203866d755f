// Stand-in for the practice's kiosk server and web services: not the real thing.
// The web side (payment gateway session, payments portal, Medicare check) on http://127.0.0.1:WEBPORT/.
// No payment is ever taken or reported paid here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace KioskStub
{
    public partial class KioskServer
    {
        // A small HTTP/1.1 server on a socket rather than HttpListener: Mono's HttpListener answers
        // 411 to a POST without Content-Length, which is what Mono's HttpWebRequest sends for the
        // body-less Medicare check POST. One request a connection, then "Connection: close".
        TcpListener web;

        void StartWeb(int webPort)
        {
            web = new TcpListener(IPAddress.Loopback, webPort);
            web.Start();
            WebPort = ((IPEndPoint)web.LocalEndpoint).Port;
            Thread t = new Thread(WebLoop) { IsBackground = true, Name = "kiosk-web" };
            t.Start();
        }

        void StopWeb()
        {
            try { if (web != null) web.Stop(); } catch (Exception) { }
        }

        void WebLoop()
        {
            while (running)
            {
                TcpClient client;
                try { client = web.AcceptTcpClient(); }
                catch (Exception) { if (!running) return; continue; }
                ThreadPool.QueueUserWorkItem(o => ServeWeb(client));
            }
        }

        static string ReadHttpLine(Stream s)
        {
            List<byte> buf = new List<byte>();
            int b;
            while ((b = s.ReadByte()) >= 0 && b != '\n') if (b != '\r') buf.Add((byte)b);
            return b < 0 && buf.Count == 0 ? null : Encoding.ASCII.GetString(buf.ToArray());
        }

        static Dictionary<string, string> ParseForm(string text, Dictionary<string, string> into)
        {
            foreach (string pair in (text ?? "").TrimStart('?').Split('&'))
            {
                if (pair == "") continue;
                int eq = pair.IndexOf('=');
                string k = WebUtility.UrlDecode(eq >= 0 ? pair.Substring(0, eq) : pair);
                into[k] = eq >= 0 ? WebUtility.UrlDecode(pair.Substring(eq + 1)) : "";
            }
            return into;
        }

        static string Get(Dictionary<string, string> f, string key) { string v; return f.TryGetValue(key, out v) && v != null ? v.Trim() : ""; }

        static string SessionPage(string sst, string error)
        {
            string inputs = sst != null
                ? "<input type=\"hidden\" name=\"SessionStored\" value=\"True\"><input type=\"hidden\" name=\"SST\" value=\"" + sst + "\">"
                : "<input type=\"hidden\" name=\"SessionStored\" value=\"False\"><input type=\"hidden\" name=\"SessionStoredError\" value=\"" + WebUtility.HtmlEncode(error) + "\">";
            return "<html><body><form>" + inputs + "</form></body></html>";
        }

        void ServeWeb(TcpClient client)
        {
            int status = 200;
            string reply = "", type = "text/plain";
            try
            {
                client.ReceiveTimeout = 10000;
                NetworkStream ns = client.GetStream();
                string requestLine = ReadHttpLine(ns);
                if (requestLine == null) return;
                string[] rl = requestLine.Split(' ');
                string method = rl[0], target = rl.Length > 1 ? rl[1] : "/";
                int length = 0;
                string h;
                while (!string.IsNullOrEmpty(h = ReadHttpLine(ns)))
                {
                    int colon = h.IndexOf(':');
                    if (colon < 0) continue;
                    string name = h.Substring(0, colon).Trim().ToLowerInvariant(), value = h.Substring(colon + 1).Trim();
                    if (name == "content-length") int.TryParse(value, out length);
                    else if (name == "expect" && value.ToLowerInvariant() == "100-continue")
                    {
                        byte[] cont = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                        ns.Write(cont, 0, cont.Length);
                    }
                }
                byte[] bodyBytes = new byte[Math.Max(0, length)];
                for (int got = 0, n; got < bodyBytes.Length; got += n)
                    if ((n = ns.Read(bodyBytes, got, bodyBytes.Length - got)) <= 0) break;
                string body = Encoding.UTF8.GetString(bodyBytes);
                if (target.StartsWith("http://") || target.StartsWith("https://"))
                    target = target.Substring(Math.Max(0, target.IndexOf('/', target.IndexOf("//") + 2)));
                int q = target.IndexOf('?');
                string path = q >= 0 ? target.Substring(0, q) : target, query = q >= 0 ? target.Substring(q + 1) : "";
                Console.WriteLine("[web] " + method + " " + path + (body.Length > 0 ? " " + body : ""));
                Dictionary<string, string> f = ParseForm(body, ParseForm(query, new Dictionary<string, string>()));

                if (path == "/access/index.aspx")
                {
                    type = "text/html";
                    decimal amount;
                    decimal.TryParse(Get(f, "Amount"), NumberStyles.Number, CultureInfo.InvariantCulture, out amount);
                    string sst = null, error = null;
                    if (Get(f, "SessionId") == "") error = "SessionId is required";
                    else if (amount <= 0) error = "Amount must be greater than 0";
                    else if ((sst = State.NewGatewaySession(KioskState.Int(Get(f, "CustRef")))) == null) error = "CustRef is not a booked appointment";
                    reply = SessionPage(sst, error);
                }
                else if (path == "/online/callerid/log_initiate_checkout")
                    reply = State.MarkPaymentInitiated(KioskState.Int(Get(f, "bid"))) ? "1" : "0";
                else if (path == "/online/callerid/update_patient_email")
                    reply = "1";
                else if (path == "/" || path == "/online/callerid/initiate_checkout_tyro")
                {
                    type = "text/html";
                    reply = SessionPage(null, "Tyro checkout is not available in the stand-in");
                }
                else if (path.StartsWith("/online/cstmwcalls/c2/"))
                    reply = MedicareCheck(WebUtility.UrlDecode(path.Substring("/online/cstmwcalls/c2/".Length)));
                else
                {
                    status = 404;
                    reply = "not found";
                }
            }
            catch (Exception e)
            {
                status = 500;
                reply = "error: " + e.Message;
            }
            try
            {
                byte[] b = Encoding.UTF8.GetBytes(reply);
                string head = "HTTP/1.1 " + status + (status == 200 ? " OK" : status == 404 ? " Not Found" : " Error") + "\r\nContent-Type: " + type
                    + "; charset=utf-8\r\nContent-Length: " + b.Length + "\r\nCache-Control: no-cache\r\nConnection: close\r\n\r\n";
                NetworkStream ns = client.GetStream();
                byte[] hb = Encoding.ASCII.GetBytes(head);
                ns.Write(hb, 0, hb.Length);
                ns.Write(b, 0, b.Length);
                ns.Flush();
            }
            catch (Exception) { }
            finally { try { client.Close(); } catch (Exception) { } }
        }

        // name__surname__dob__gender__medicare__irn__token -> "message\ncode" (0 valid, 1 not).
        static string MedicareCheck(string segment)
        {
            string[] p = segment.Split(new[] { "__" }, StringSplitOptions.None);
            string name = p.Length > 0 ? p[0].Trim() : "", surname = p.Length > 1 ? p[1].Trim() : "", dob = p.Length > 2 ? p[2].Trim() : "";
            string medicare = KioskState.OnlyDigits(p.Length > 4 ? p[4] : "");
            if (name == "") return "Patient first name is missing\n1";
            if (surname == "") return "Patient surname is missing\n1";
            if (dob == "") return "Patient date of birth is missing\n1";
            if (medicare.Length != 10) return "Medicare number must have 10 digits\n1";
            if (medicare[0] < '2' || medicare[0] > '6') return "Medicare number must start with a digit from 2 to 6\n1";
            if (!KioskState.MedicareValid(medicare)) return "Medicare number check digit is incorrect\n1";
            return "Patient is eligible (stand-in check of the Medicare number only)\n0";
        }
    }
}
