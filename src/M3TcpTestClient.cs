/*
 * Wraps one TCP link to a device. Text commands go out as ASCII bytes, and a reply is read on a
 * pool thread through a delegate's BeginInvoke, polled by ThreadDone and collected by ReadThread.
 * For image data, StartImbThreads starts a read thread that fills a shared buffer while holding
 * its monitor. A bitmap thread copies that buffer, parses it into a packet, renders the packet at
 * the current gain and draws it into map under map's lock, which GetBitmap also takes.
 * StartIMBfileThread instead streams received bytes to a file and counts them in TotalBytes.
 * Connect, or the two-argument constructor, must run first, because stream, r and w stay null
 * until then.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

namespace M3_TestSoftware
{
    public class M3TcpTestClient
    {
        private TcpClient client;
        /// <summary>
        /// stream, r and w stay null until a connection is made, and both reader and writer use
        /// ASCII for text.
        /// </summary>
        private NetworkStream stream;
        private BinaryReader r;

        private BinaryWriter w;

        private ReadReplyDelegate readReply;
        private IAsyncResult asyncResult;

        /// <summary>
        /// Counts bytes the file thread has written. It is read and written only under BytesLock,
        /// so another thread reading TotalBytes sees a whole value.
        /// </summary>
        private long totalbytes;
        public long TotalBytes
        {
            get
            {
                lock (BytesLock)
                {
                    return totalbytes;
                }
            }
        }
        private object BytesLock = new object();
        /// <summary>
        /// Shared by the read thread and the bitmap thread, and each holds its monitor while using
        /// it. Its length is the buffLength given to StartImbThreads.
        /// </summary>
        private byte[] buffer;
        /// <summary>
        /// Created by StartImbThreads in 32-bit ARGB. The bitmap thread draws each frame into it
        /// while holding its lock.
        /// </summary>
        public Bitmap map;
        private Thread rThread;
        private Thread bitThread;
        /// <summary>
        /// Equals buffer's length, and the bitmap thread sizes its private copy from it.
        /// </summary>
        private int bufferl;
        /// <summary>
        /// Gain for frame rendering. The bitmap thread reads it once per frame under GainLock, so a
        /// change shows from the next frame on.
        /// </summary>
        public int BitmapGain
        {
            get
            {
                lock (GainLock)
                {
                    return bitmapGain;
                }
            }
            set
            {
                lock (GainLock)
                {
                    bitmapGain = value;
                }
            }
        }
        /// <summary>
        /// Returns a copy, made under the lock the bitmap thread holds while it draws into map, so
        /// the caller owns it and disposes it.
        /// </summary>
        public Bitmap GetBitmap()
        {
            lock (map)
            {
                // lock throws on a null map, so StartImbThreads must have run first.
                return new Bitmap(map);
            }
        }
        private object GainLock = new object();
        /// <summary>
        /// Rendering uses 1 until BitmapGain is set.
        /// </summary>
        private int bitmapGain = 1;
        private string IMBfilename;
        /// <summary>
        /// Leaves stream, r and w null, so Connect must come before Write, StartReadThread or
        /// either thread starter.
        /// </summary>
        public M3TcpTestClient()
        {
            client = new TcpClient();

            stream = null;
            r = null;
            w = null;
        }
        /// <summary>
        /// Connects at once. IP must be a literal address that IPAddress.Parse accepts, since no
        /// name lookup is made, and a bad string or a refused connection throws from here.
        /// </summary>
        public M3TcpTestClient(string IP, int Port)
        {
            client = new TcpClient();
            client.Connect(IPAddress.Parse(IP), Port);
            stream = client.GetStream();

            w = new BinaryWriter(stream, System.Text.Encoding.ASCII);
            r = new BinaryReader(stream, System.Text.Encoding.ASCII);
        }
        public void Connect(string IP, int Port)
        {
            client.Connect(IPAddress.Parse(IP), Port);
            stream = client.GetStream();

            w = new BinaryWriter(stream, System.Text.Encoding.ASCII);
            r = new BinaryReader(stream, System.Text.Encoding.ASCII);
        }
        /// <summary>
        /// Closes client, stream, reader and writer in that order, skipping any that is null. It
        /// does not stop the read or bitmap threads.
        /// </summary>
        public void Close()
        {
            if (client != null)
                client.Close();
            if (stream != null)
                stream.Close();
            if (r != null)
                r.Close();
            if (w != null)
                w.Close();
        }
        /// <summary>
        /// ASCII encoding turns characters outside its range into '?', and no terminator or length
        /// prefix is added.
        /// </summary>
        public void Write(string Message)
        {
            Byte[] data = System.Text.Encoding.ASCII.GetBytes(Message);
            w.Write(data, 0, data.Length);
        }
        /// <summary>
        /// Allocates buffer and map before starting either thread, because the bitmap thread reads
        /// map's size and bufferl on entry. Example: buffLength 65536, Width 512 and Height 400
        /// give a 65536-byte buffer and a 512 by 400 bitmap.
        /// </summary>
        public void StartImbThreads(int buffLength, int Width, int Height)
        {
            map = new Bitmap(Width, Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            bufferl = buffLength;
            this.buffer = new byte[buffLength];
            rThread = new Thread(StartIMBread);
            rThread.Start();
            bitThread = new Thread(StartBitmapCreation);
            bitThread.Start();
        }
        /// <summary>
        /// Only this one thread runs: received bytes go to inFilename and are neither parsed nor
        /// drawn.
        /// </summary>
        public void StartIMBfileThread(string inFilename)
        {
            this.IMBfilename = inFilename;
            rThread = new Thread(StartIMBfileread);
            rThread.Start();
            
        }
        /// <summary>
        /// The file thread calls this on its own errors, and the abort then ends it.
        /// </summary>
        public void StopIMBfileThread()
        {
            rThread.Abort();
        }
        /// <summary>
        /// The bitmap thread is aborted first: when the read thread calls this, aborting itself
        /// ends it at once.
        /// </summary>
        public void StopImbThreads()
        {
            bitThread.Abort();
            rThread.Abort();
        }
        /// <summary>
        /// Runs ReadReply on a pool thread. ThreadDone polls it without blocking, and ReadThread
        /// returns the text, blocking until the read ends, so each start pairs with one ReadThread.
        /// </summary>
        public void StartReadThread()
        {
            readReply = new ReadReplyDelegate(ReadReply);
            asyncResult = readReply.BeginInvoke(r, null, null);
        }
        public bool ThreadDone()
        {
            // A zero timeout only tests the handle: true once ReadReply has finished, false while
            // it still waits for data.
            if (asyncResult.AsyncWaitHandle.WaitOne(0, false))
            {
                return true;
            }
            else
                return false;
        }
        public string ReadThread()
        {
            return readReply.EndInvoke(asyncResult);
        }



        private void StartIMBfileread()
        {
            // 16777216 bytes is the most a single Read can return here. Each nonzero read is
            // appended to the file and added to totalbytes.
            int maxbuff = 16777216;
            Byte[] buff = new Byte[maxbuff];
            int bytes_read;

            FileStream file = null;
            try
            {
                try
                {
                    // FileMode.Create replaces an existing file of that name, so each run starts
                    // the file empty.
                    file = new FileStream(this.IMBfilename, FileMode.Create);

                    // This loop ends through an abort, an exception, or a Read of 0 bytes once the
                    // device has closed the connection.
                    while (rThread.IsAlive)
                    {

                        bytes_read = stream.Read(buff, 0, maxbuff);
                        if (bytes_read > 0)
                        {
                            file.Write(buff, 0, bytes_read);
                            lock (BytesLock)
                            {
                                totalbytes += bytes_read;
                            }

                        }
                        else
                            break;
                    }
                }
                catch (System.UnauthorizedAccessException)
                {
                    MessageBox.Show("Invalid File Path\n", "Error");
                    StopIMBfileThread();
                }
                catch (System.IO.IOException err) when (err.InnerException is ThreadAbortException)
                {
                    return;
                }
                catch (System.IO.IOException err)
                {
                    MessageBox.Show("Lost connection to TCP server\n" + err.ToString(), "Error");
                    this.StopIMBfileThread();
                }
                catch (System.Threading.ThreadAbortException)
                {
                    return;
                }
                catch (Exception err)
                {
                    MessageBox.Show("Something went wrong with StartIMBfileread\n" + err.ToString(), "Error");
                    StopIMBfileThread();
                }
            }
            finally
            {
                // Runs on every exit, aborts included, so written bytes are flushed and the file
                // handle is released.
                if (file != null)
                    file.Dispose();
            }
        }

        private void StartIMBread()
        {

            int bytes_read;
            while (r != null)
            {

                // Taken before the try and released in finally, so the bitmap thread is not left
                // blocked when a read fails or is aborted.
                Monitor.Enter(buffer);

                try
                {
                    bytes_read = r.Read(buffer, 0, buffer.GetLength(0));
                    // A Read of 0 bytes means the device has closed the connection: both threads
                    // stop. Otherwise the part this Read did not fill is cleared, so bytes of an
                    // earlier read never complete a packet of this one.
                    if (bytes_read == 0)
                        StopImbThreads();
                    // Example: with an 8-byte buffer and a read of 5 bytes, indices 5 to 7 are
                    // zeroed.
                    Array.Clear(buffer, bytes_read, buffer.Length - bytes_read);
                    r.BaseStream.Flush();
                }
                catch (System.IO.IOException err) when (err.InnerException is ThreadAbortException)
                {
                    break;
                }
                catch (System.IO.IOException err)
                {
                    MessageBox.Show("Something went wrong with StartIMBread\n" + err.ToString(), "Error");
                    this.StopImbThreads();
                }
                catch (System.Threading.ThreadAbortException)
                {
                    break;
                }
                catch (Exception err)
                {
                    MessageBox.Show("Something went wrong with StartIMBread\n" + err.ToString(), "Error");
                    StopImbThreads();
                }
                finally
                {
                    Monitor.Exit(buffer);
                }
            }
            
        }
        /// <summary>
        /// Runs until aborted. Each pass copies the shared buffer, parses the copy, and when a
        /// packet results renders it and draws it into map. Parsing and drawing use the private
        /// copy, so the read thread waits only for the Array.Copy.
        /// </summary>
        private void StartBitmapCreation(object state)
        {
            ParseIMBfile parser = new ParseIMBfile();
            Bitmap tempmap = null;
            int sGain;
            bool lockTaken=false;
            byte[] current_buffer = new byte[bufferl];
            bool mapLockTaken;
            Bitmap lockedMap;
            // Fixed on entry, and every frame is rendered at this size.
            int width = map.Width, height = map.Height;
            while (true)
            {
                lockTaken = false;

                Monitor.Enter(buffer, ref lockTaken);
                try
                {
                    Array.Copy(buffer, current_buffer, bufferl);
                }
                finally
                {
                    if (lockTaken)
                        Monitor.Exit(buffer);
                }
                

                try
                {
                    parser.Parsebuffer(current_buffer);
                }
                catch (System.Threading.ThreadAbortException)
                {
                }

                // Without a packet nothing is drawn, and the loop goes straight back to copying
                // the buffer.
                if (parser.CurrentPacket != null)
                {
                    lockTaken = false;
                    try
                    {
                        Monitor.Enter(GainLock, ref lockTaken);
                        // Copied once under GainLock, so a gain change cannot land partway through
                        // a frame.
                        sGain = bitmapGain;
                    }
                    finally
                    {
                        if (lockTaken)
                            Monitor.Exit(GainLock);
                    }

                    try
                    {
                        tempmap = IMBtoBitmap.IMBpacketToBitmap(parser.CurrentPacket, width, height, sGain);
                    }
                    catch (System.Threading.ThreadAbortException)
                    {
                    }
                    mapLockTaken = false;
                    // This locks map, the object GetBitmap locks, while the frame is drawn into
                    // it; the frame's own bitmap is then disposed.
                    lockedMap = map;
                    try
                    {
                        Monitor.Enter(lockedMap, ref mapLockTaken);
                        if (tempmap != null)
                        {
                            // DrawImage scales tempmap to width by height. tempmap is then
                            // disposed, since map now holds the pixels.
                            using (Graphics g = Graphics.FromImage(map))
                                g.DrawImage(tempmap, 0, 0, width, height);
                            tempmap.Dispose();
                        }
                    }
                    finally
                    {
                        if (mapLockTaken)
                            Monitor.Exit(lockedMap);

                    }
                }
            }
        }
        private delegate string ReadReplyDelegate(BinaryReader reader);

        /// <summary>
        /// Reads once, up to 2048 bytes, and decodes only the bytes received. A longer reply is
        /// left for later reads, and a closed connection gives an empty string.
        /// </summary>
        private static string ReadReply(BinaryReader reader)
        {
            Byte[] buff = new Byte[2048];
            int bytes_read = reader.Read(buff, 0, buff.Length);
            Byte[] data = new Byte[bytes_read];
            Array.Copy(buff, data, bytes_read);
            return System.Text.Encoding.ASCII.GetString(data);
        }
    }
}
