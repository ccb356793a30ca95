/*
 * Sends RPC requests to one server URL over HTTP, one at a time. Call and CallAsync only append to
 * a queue. The Thread coroutine, once started, takes the oldest request and encodes it as a
 * two-element MessagePack array of the request code and body. It posts that with WWW and hands the
 * reply to Decode, which sets the request's error state and runs its callback. The current field
 * holds the in-flight request so IsInQueue and Cancel can see it; when Cancel clears it, Thread
 * skips decoding that reply.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace game
{
    public class HttpRPC
    {
        /// <summary>
        /// Pairs a queued RPC with the optional callback run after its result is set.
        /// </summary>
        private struct Request
        {
            public IRpc p;
            public RPCCb cb;
        }
        /// <summary>
        /// When true, Call and CallAsync mark each new request CANCELLED at once and never queue
        /// it; requests already queued are not touched.
        /// </summary>
        public bool ignore_requests;
        public delegate void RPCCb(IRpc p);

        List<Request> reqs = new List<Request>();
        private string server_url;
        /// <summary>
        /// Request in flight. Thread sets it when a request leaves the queue and clears p when
        /// done; Cancel clears p so that Thread drops the reply.
        /// </summary>
        private Request current;

        public HttpRPC()
        {
        }

        public void Init(string _server_url)
        {
            server_url = _server_url;
        }

        /// <summary>
        /// Matches the exact runtime type, so a subclass of type does not count; both the in-flight
        /// request and the queue are checked.
        /// </summary>
        public bool IsInQueue(Type type)
        {
            if (current.p != null && current.p.GetType() == type)
                return true;
            for(int i=0; i<reqs.Count; ++i)
            {
                if(reqs[i].p != null && reqs[i].p.GetType() == type) 
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Polls once per frame, at end of frame, until no request of that exact type is in flight
        /// or queued.
        /// </summary>
        public IEnumerator WaitNotInQueue(Type type)
        {
            while(IsInQueue(type))
            {
                yield return new WaitForEndOfFrame();
            }
        }

        /// <summary>
        /// Coroutine form: queues the request, then yields each frame until p reports done, so the
        /// caller can wait on the result. A CANCELLED request returns at once without waiting.
        /// </summary>
        public IEnumerator Call(IRpc p, RPCCb cb=null)
        {
            if (ignore_requests)
            {
                p.setError(new RpcError(EnumRpcError.CANCELLED));
                yield break;
            }
            Request r = new Request();
            r.p = p;
            r.cb = cb;
            reqs.Add(r);
            while (!p.isDone())
            {
                yield return null;
            }
        }
        /// <summary>
        /// Fire-and-forget form of Call; the result arrives only through cb or by polling p.
        /// </summary>
        public void CallAsync(IRpc p, RPCCb cb=null)
        {
            if (ignore_requests)
            {
                p.setError(new RpcError(EnumRpcError.CANCELLED));
                return;
            }
            Request r = new Request();
            r.p = p;
            r.cb = cb;
            reqs.Add(r);
        }

        /// <summary>
        /// Fails the in-flight request and then every queued one, oldest first, with CANCELLED,
        /// running each callback. Clearing current.p stops Thread from decoding the in-flight reply
        /// when it arrives.
        /// </summary>
        public void Cancel()
        {
            if (current.p != null)
            {
                current.p.setError(new RpcError(EnumRpcError.CANCELLED));
                if (current.cb != null) current.cb(current.p);
                current.p = null;
                current.cb = null;
            }

            while(reqs.Count > 0)
            {
                Request r = reqs[0];
                reqs.RemoveAt(0);
                r.p.setError(new RpcError(EnumRpcError.CANCELLED));
                if (r.cb != null) r.cb(r.p);
            }
        }

        public IEnumerator Thread()
        {
            // The write and read streams and their MessagePack writer and reader are made once and
            // reused for every request.
            MemoryStream wstream = new MemoryStream();
            MsgPackDataWriter writer = new MsgPackDataWriter(wstream);
            MemoryStream rstream = new MemoryStream();
            MsgPackDataReader reader = new MsgPackDataReader(rstream);

            while (true)
            {
                // On an idle frame it yields once and checks the queue again.
                if (reqs.Count == 0)
                {
                    yield return null;
                    continue;
                }
                current = reqs[0];
                reqs.RemoveAt(0);
                IRpc p = current.p;
                RPCCb cb = current.cb;

                // The stream is emptied and rewound so no bytes of an earlier request remain.
                wstream.SetLength(0);
                wstream.Position = 0;
                writer.reset(wstream);
                // On an encode failure, Encode has already set the error. The callback runs and
                // the loop moves to the next request in the same frame.
                if (!Encode(p, writer))
                {
                    current.p = null;
                    if (cb != null) cb(p);
                    continue;
                }

                WWW www = new WWW(server_url, wstream.ToArray());
                while (!www.isDone)
                {
                    yield return www;
                }
                // Null here means Cancel ran during the wait and has already reported the request.
                if (current.p != null)
                {
                    Decode(www, reader, rstream, p, cb);
                }

                current.p = null;
                www.Dispose();
            }
        }

        bool Encode(IRpc p, MsgPackDataWriter writer)
        {
            MetaIoError err = MetaIoError.NO_ERROR;
            // Each step runs only while every earlier step succeeded, so err ends up as the first
            // failure; the body written is [code, request].
            err = err == MetaIoError.NO_ERROR ? writer.BeginArray(2) : err;
            err = err == MetaIoError.NO_ERROR ? writer.WriteI32(p.getCode()) : err;
            err = err == MetaIoError.NO_ERROR ? p.getRequest().write(writer) : err;
            err = err == MetaIoError.NO_ERROR ? writer.EndArray() : err;
            if (err != MetaIoError.NO_ERROR)
            {
                p.setError(new RpcError(err));
                return false;
            }
            return true;
        }

        void Decode(WWW www, MsgPackDataReader reader, MemoryStream stream, IRpc p, RPCCb cb)
        {
            // A transport failure ends the request with NET_ERROR before any bytes are read.
            if (!string.IsNullOrEmpty(www.error))
            {
                p.setError(new RpcError(EnumRpcError.NET_ERROR));
                if (cb != null) cb(p);
                return;
            }

            // Reply bytes are copied into the reused read stream, which is rewound for the reader.
            byte[] serialized = www.bytes;
            stream.SetLength(0);
            stream.Write(serialized, 0, serialized.Length);
            stream.Position = 0;
            reader.reset(stream);

            MetaIoError err = MetaIoError.NO_ERROR;
            int code = 0;

            err = err == MetaIoError.NO_ERROR ? reader.BeginArray() : err;
            err = err == MetaIoError.NO_ERROR ? reader.ReadI32(ref code) : err;
            if (err != MetaIoError.NO_ERROR)
            {
                p.setError(new RpcError(err));
                if (cb != null) cb(p);
                return;
            }

            // A negative code carries a description string, which is read and dropped; the request
            // fails with BAD_PROTO_VERSION.
            if (code < 0)
            {
                string desc = string.Empty;
                reader.ReadString(ref desc);
                p.setError(new RpcError(MetaIoError.BAD_PROTO_VERSION));
                if (cb != null) cb(p);
                return;
            }

            IMetaStruct resp = p.getResponse();

            // A reply whose code differs from the request's code is rejected the same way.
            if (p.getCode() != code)
            {
                p.setError(new RpcError(MetaIoError.BAD_PROTO_VERSION));
                if (cb != null) cb(p);
                return;
            }

            // The response object is reset before reading so that no fields remain from an earlier
            // use.
            resp.reset();
            err = resp.read(reader);
            if (err != MetaIoError.NO_ERROR)
            {
                p.setError(new RpcError(MetaIoError.BAD_PROTO_VERSION));
                if (cb != null) cb(p);
                return;
            }


            // Success is also recorded through setError, with NO_ERROR.
            p.setError(new RpcError(MetaIoError.NO_ERROR));
            if (cb != null) cb(p);
        }
    }
}
