/*
 * Reads one RTSP response header from a network stream and exposes its status code and common
 * fields. The constructor first copies the raw bytes, up to the blank line that ends the header,
 * into memory. It then parses that copy line by line: the status line becomes StatusCode, and each
 * later line goes into a case-insensitive table keyed by header name. The typed properties read
 * from that table and return a fixed default (0, -1, an empty string or DateTime.MinValue) when a
 * header is absent or unparseable.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;
using System.Net.Sockets;
using System.Net;
using System.Globalization;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    class RtspResponseHeader
    {
        /// <summary>
        /// Keyed ignoring case, so "cseq" and "CSeq" reach the same entry; every value is a string
        /// stored by ParseLine.
        /// </summary>
        System.Collections.Hashtable _headers = new Hashtable(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Holds the numeric value zero until ParseStatusCode sets it.
        /// </summary>
        private HttpStatusCode statusCode = new HttpStatusCode();
        public Hashtable Headers { get { return _headers; } }
        public HttpStatusCode StatusCode { get { return statusCode; } }
        public int ContentLength
        {
            get
            {
                // A missing or non-numeric Content-Length is reported as 0, the same as an empty
                // body.
                if (_headers.Contains("Content-Length") == false)
                    return 0;
                string contentLengthString = _headers["Content-Length"] as string;
                int result = 0;
                if (int.TryParse(contentLengthString, out result))
                    return result;
                else
                    return 0;
            }
        }

        public string ContentType
        {
            get
            {
                if (_headers.Contains("Content-Type") == false)
                    return string.Empty;
                return _headers["Content-Type"] as string;
            }
        }

        public string ContentBase
        {
            get
            {
                if (_headers.Contains("Content-Base") == false)
                    return string.Empty;
                return _headers["Content-Base"] as string;
            }
        }

        public int SequenceNumber
        {
            get
            {
                // Returning -1 separates a missing or unparseable CSeq from a real sequence
                // number, which may be zero.
                if (_headers.Contains("CSeq") == false)
                    return -1;
                string seqText = _headers["CSeq"] as string;
                int parsedSeq = 0;
                if (int.TryParse(seqText, out parsedSeq))
                    return parsedSeq;
                else
                    return -1;
            }
        }
        public string SessionId
        {
            get
            {
                if (_headers.Contains("Session") == false)
                    return string.Empty;
                return _headers["Session"] as string;
            }
        }
        public string Public
        {
            get
            {
                if (_headers.Contains("Public") == false)
                    return string.Empty;
                return _headers["Public"] as string;
            }
        }
        public DateTime Date
        {
            get
            {
                if (_headers.Contains("Date") == false)
                    return DateTime.MinValue;
                string dateText = _headers["Date"] as string;
                DateTime headerDate;
                string format = "ddd, dd MMM yyyy HH:mm:ss GMT";
                // Uses a fixed pattern under the en-US culture, so day and month names do not
                // depend on the machine's culture; text that does not match gives
                // DateTime.MinValue.
                if (DateTime.TryParseExact(
                    dateText,
                    format,
                    CultureInfo.CreateSpecificCulture("en-US"),
                    DateTimeStyles.AllowInnerWhite,
                    out headerDate))
                    return headerDate.ToUniversalTime();
                else
                    return DateTime.MinValue;
            }
        }
        public string Server
        {
            get
            {
                if (_headers.Contains("Server") == false)
                    return string.Empty;
                return _headers["Server"] as string;
            }
        }
        public string Transport
        {
            get
            {
                if (_headers.Contains("Transport") == false)
                    return string.Empty;
                return _headers["Transport"] as string;
            }
        }
        public RtspResponseHeader(NetworkStream networkStream)
        {
            StreamReader streamReader = GetStreamReader(networkStream);
            Parse(streamReader);
        }

        /// <summary>
        /// Bytes are read one at a time, so reading stops right after the header's terminating CR
        /// LF CR LF and any body bytes stay unread in the network stream. The inner loop copies a
        /// line up to its CR; the steps after it check whether an LF and then another CR follow,
        /// which marks the blank line.
        /// </summary>
        StreamReader GetStreamReader(NetworkStream networkStream)
        {
            MemoryStream memoryStream = new MemoryStream();

            int temp;
            byte readData;
            string s = string.Empty;

            // End of stream here, at the start of a line, just ends the copy; end of stream in the
            // middle of a line throws from ReadHeaderByte instead.
            while ((temp = networkStream.ReadByte()) >= 0)
            {
                readData = (byte)temp;

                while (readData != 0x0D)
                {
                    s = s + (char)readData;
                    memoryStream.WriteByte(readData);
                    readData = ReadHeaderByte(networkStream);
                }
                s = s + (char)readData;
                memoryStream.WriteByte(readData);

                readData = ReadHeaderByte(networkStream);
                s = s + (char)readData;
                memoryStream.WriteByte(readData);

                // A CR that is not followed by LF just continues the outer loop and keeps
                // collecting.
                if (readData == 0x0A)
                {
                    readData = ReadHeaderByte(networkStream);
                    s = s + (char)readData;
                    memoryStream.WriteByte(readData);

                    if (readData == 0x0D)
                    {
                        s = s + (char)readData;
                        memoryStream.WriteByte(readData);
                        readData = ReadHeaderByte(networkStream);
                        s = s + (char)readData;
                        memoryStream.WriteByte(readData);
                        break;
                    }

                }
            }
            memoryStream.Position = 0;          // reset the location back to the beginning

            return new StreamReader(memoryStream, System.Text.Encoding.UTF8);
        }

        private static byte ReadHeaderByte(NetworkStream networkStream)
        {
            int value = networkStream.ReadByte();
            if (value < 0)
                throw new IOException("The connection was closed while reading the RTSP response header");
            return (byte)value;
        }

        public void Parse(StreamReader reader)
        {
            // Clearing first means a repeated Parse replaces the earlier headers instead of
            // merging with them.
            _headers.Clear();
            ParseStatusCode(reader);
            ParseOtherLines(reader);
        }

        private void ParseStatusCode(StreamReader reader)
        {
            string _statusLine = reader.ReadLine();
            // Example: "RTSP/1.0 200 OK" splits into three parts, and parts[1] gives 200; a reason
            // phrase containing spaces only adds more parts.
            string[] parts = _statusLine.Split(new char[] { ' ' });
            if (parts.Length < 3)
                throw new Exception(string.Format("Invalid response header ({0})", _statusLine));

            int code = 0;
            if (int.TryParse(parts[1], out code) == false)
                throw new Exception(string.Format("Invalid RTSP status code ({0}), The full header was this: '{1}'", parts[1], _statusLine));

            // The cast keeps any integer, including RTSP-only codes for which HttpStatusCode has
            // no named member.
            statusCode = (HttpStatusCode)code;
        }

        private void ParseOtherLines(StreamReader reader)
        {
            // A null from ReadLine ends the loop if the copied bytes run out before a blank line
            // appears.
            string line = reader.ReadLine();
            while (line != null)
            {
                // An empty line marks the end of a headers
                if (line == "")
                    return;

                ParseLine(line);

                line = reader.ReadLine();
            }
        }

        private void ParseLine(string line)
        {
            int colonIndex = line.IndexOf(":");
            if (colonIndex < 0)
                throw new Exception(string.Format("Invalid response header field ({0})", line));
            if (colonIndex == line.Length)
                throw new Exception(string.Format("Invalid response header field ({0})", line));

            // The name keeps any surrounding spaces and only the value is trimmed, so "CSeq: 3"
            // stores "3" under "CSeq".
            string headerName = line.Substring(0, colonIndex);
            string headerValue = line.Substring(colonIndex + 1).Trim();

            // A repeated header is appended to the earlier value with a comma and a space: two
            // Public lines with A and B give "A, B".
            if (_headers.Contains(headerName))
                _headers[headerName] = (string)_headers[headerName] + ", " + headerValue;
            else
                _headers.Add(headerName, headerValue);
        }
    }
}
