/*
 * Collects numbered game events and uploads them to the stats endpoint in the background. Init
 * creates the queue and starts two threads, so AddEvent must come after it. The write thread
 * drains the queue and hands each event to EventsWriter as a form entry holding JSON, calling
 * rotate about every four seconds. The send thread POSTs each file EventsWriter offers, signed
 * with the player id, and deletes it after HTTP 200. Nothing is sent until SetPlayerId gives a
 * nonzero id, and OnPause idles both loops in five-second sleeps.
 */
using System;
using System.Net;
using System.IO;
using System.Threading;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;

using UnityEngine;
using AmplitudeNS.MiniJSON;

namespace game {
    public class ServerStats {
        /// <summary>
        /// Zero means no player yet, so the send loop sends nothing until SetPlayerId sets another
        /// value.
        /// </summary>
        private uint player_id = 0;
        private string url = Settings.URL_STAT;

        private bool is_inited = false;
        private bool is_paused = false;
        private Thread th_write;
        private Thread th_send;
        /// <summary>
        /// Shared by AddEvent callers and the write thread, each of which locks the queue object
        /// itself.
        /// </summary>
        private Queue<IStatsEvent> events;
        private EventsWriter ewriter;
    
        public ServerStats(){}
        
        /// <summary>
        /// The flag is checked and set under one lock, so repeated or concurrent calls start the
        /// threads only once.
        /// </summary>
        public void Init() {
            string ewriter_file = Application.temporaryCachePath + "/server_stats.log";
            lock (this)
            {
                if (this.is_inited) {
                    return;
                }
                this.is_inited = true;
            }

            this.events = new Queue<IStatsEvent>();
            this.ewriter = new EventsWriter(
                    ewriter_file, 512000
                    );
            this.th_write = new Thread(()=>
            {
                this._runWrite();
            });
            this.th_send = new Thread(()=>
            {
                this._runSend();
            });
            this.th_write.Start();
            this.th_send.Start();
        }

        public void Destroy() {
            if (this.th_write != null) {
                this.th_write.Abort();
            }
            if (this.th_send != null) {
                this.th_send.Abort();
            }
        }

        public void OnPause() {
            this.is_paused = true;
        }
        
        public void OnResume() {
            this.is_paused = false;
        }
        
        public void SetPlayerId(uint player_id_) {
            this._debug("set player_id to " + player_id_);
            this.player_id = player_id_;
        }
        
        private void _runWrite() {
            DateTime rotate_time = DateTime.UtcNow;
            while(this.is_inited) {
                try {
                    if (this.pauseSleep()) {
                        continue;
                    }

                    // Drains everything queued before thinking about rotation; a Dequeue on an
                    // empty queue throws, and that is turned into a null event that is skipped.
                    while (this.events.Count > 0) {
                        IStatsEvent event_ = null;
                        lock (this.events)
                        {
                            try {
                                event_ = this.events.Dequeue();
                            } catch (Exception) {
                                event_ = null;
                            }
                        }
                        if (event_ == null) {
                            continue;
                        }
                        this.ewriter.write(
                                this._createJson(
                                    event_.getFields()
                                    )
                                );
                    }

                    // Rotates once four seconds have passed since the last rotate, and otherwise
                    // sleeps 500 ms and drains again, so a rotate at t=0 is followed by the next
                    // at roughly t=4 to 4.5 s.
                    if ((DateTime.UtcNow - rotate_time).TotalSeconds < 4) {
                        Thread.Sleep(500);
                        continue;
                    }
                    
                    rotate_time = DateTime.UtcNow;
                    this.ewriter.rotate();
                } catch (Exception e) {
                    this._debug("Exception: " + e.ToString());
                    Thread.Sleep(4000);
                }
            }
        }
        
        private void _runSend() {
            while (this.is_inited) {
                if (this.pauseSleep()) {
                    continue;
                }

                try {
                    string file_name = this.ewriter.getFileForSend();
                    // Polls every 500 ms until a player id is known and the writer has a file
                    // ready.
                    if (this.player_id == 0 ||
                        file_name == null ||
                        file_name.Length == 0) 
                    {
                        Thread.Sleep(500);
                        continue;
                    }
                    bool success = this._sendToServer(file_name);
                    // A file is deleted only after a 200 response; otherwise it stays on disk and
                    // the loop waits 4 s before asking again.
                    if (success) {
                        File.Delete(file_name);
                    } else {
                        this._debug("Failed send");
                        Thread.Sleep(4000);
                    }
                } catch (Exception e) {
                    this._debug("Exception: " + e.ToString());
                    Thread.Sleep(4000);
                }
            }
        }
        
        private bool _sendToServer(string file_name) {
            bool is_success = false;
            try {
                this._debug("Send file " + file_name);
                DateTime now = DateTime.UtcNow;
                // Whole seconds since the Unix epoch; the same value goes into the query string
                // and into the signature.
                TimeSpan span = (now.Subtract(new System.DateTime(1970, 01, 01, 0, 0, 0)));
                uint stamp = (uint)span.TotalSeconds;
                string get = "plr_id=" + this.player_id.ToString()+
                    "&stamp=" + stamp.ToString() +
                    "&sig=" + this._createSig(stamp);
                HttpWebRequest request = (HttpWebRequest) WebRequest.Create(
                        this.url + "?" + get
                        );
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.Timeout = 20000;
                
                using(FileStream file = File.Open(
                            file_name, FileMode.Open)
                    )
                {
                    // ContentLength must be set before GetRequestStream; the body is the file's
                    // raw bytes, copied in 10 KB chunks.
                    request.ContentLength = file.Length;
                    using(Stream request_stream = request.GetRequestStream()) {
                        byte[] buffer = new byte[1024*10];
                        int read = 0;
                        while( (read = file.Read(buffer, 0, buffer.Length)) > 0 ) {
                            request_stream.Write(buffer, 0, read);
                        }
                        using(HttpWebResponse response = (HttpWebResponse) request.GetResponse())
                        {
                            // Only 200 counts as success; error statuses make GetResponse throw,
                            // and both that and a 20 s timeout end in the catch as false.
                            is_success = ( (int) response.StatusCode == 200 );
                        }
                    }
                }
            }
            catch (Exception e) {
                this._debug("Exception: " + e.ToString());
                is_success = false;
            }

            return is_success;
        }

        /// <summary>
        /// Callers continue after a true result, so is_inited and the pause flag are rechecked
        /// every 5 s.
        /// </summary>
        private bool pauseSleep() {
            if (this.is_paused) {
                Thread.Sleep(5000);
                return true; 
            }
            return false;
        }

        /// <summary>
        /// The trailing &amp; lets consecutive entries join into one form body with repeated data[]
        /// keys, e.g. data[]={...}&amp;data[]={...}&amp;.
        /// </summary>
        private string _createJson(Dictionary<string, string> fields)
        {
            return "data[]=" + Json.Serialize(fields) + "&";
        }

        private void _debug(string message) {
        }


        /// <summary>
        /// Enqueues under the queue lock, so any thread may call it; the event reaches disk only
        /// when the write thread next drains the queue.
        /// </summary>
        public void AddEvent(uint event_id, uint arg1=0, uint arg2=0) {
            lock (this.events)
            {
                this.events.Enqueue(
                        new StatEvent(event_id, (uint)G.time_stamp, arg1, arg2)
                        );
            }
        }
        
        /// <summary>
        /// Lowercase hex MD5 of player id, stamp and salt joined as text; id 42 and stamp 1000 hash
        /// 421000 followed by the salt, giving 32 hex characters.
        /// </summary>
        private string _createSig(uint stamp) {
            string SALT = Settings.SERVER_STAT_PASS; 
            string s = this.player_id.ToString() + stamp.ToString() + SALT;
            MD5 md5 = MD5.Create();
            var hash = new StringBuilder();
            byte[] hashBytes = md5.ComputeHash(Encoding.UTF8.GetBytes(s));
            for (var i = 0; i < hashBytes.Length; i++) {
                hash.Append(hashBytes[i].ToString("x2"));
            }
            return hash.ToString();
        }
    }
}
