// Stands in for the bitstats analytics client: the player info, features (events) and payments the
// game reports are kept in memory while the client runs.
using System;
using System.Collections.Generic;

namespace bitstats
{
    public class PlayerInfo
    {
        public string id;
        public int install_time;
        public string referrer;
        public int level;
        public string ads_id;
        public string user_os_id;
        public ulong fb_id;

        public PlayerInfo(string id, int install_time, string referrer, int level, string ads_id)
        {
            this.id = id;
            this.install_time = install_time;
            this.referrer = referrer;
            this.level = level;
            this.ads_id = ads_id;
        }
    }

    public class Feature
    {
        public string player_id;
        public string name;
        public uint amount;
        public Dictionary<string, string> resources_in = new Dictionary<string, string>();
        public Dictionary<string, string> resources_out = new Dictionary<string, string>();
        public Dictionary<string, string> data_filters = new Dictionary<string, string>();

        public Feature(string player_id, string name, uint amount)
        {
            this.player_id = player_id;
            this.name = name;
            this.amount = amount;
        }
    }

    public class Payment
    {
        public string transaction_id;
        public string player_id;
        public string currency;
        public uint price;
        public string item;
        public uint amount;
        public double stamp;

        public Payment(string transaction_id, string player_id, string currency, uint price, string item, uint amount, double stamp)
        {
            this.transaction_id = transaction_id;
            this.player_id = player_id;
            this.currency = currency;
            this.price = price;
            this.item = item;
            this.amount = amount;
            this.stamp = stamp;
        }
    }

    public class Client
    {
        public Action<string> log_func;
        public string log_path { get; private set; }
        public string api_key { get; private set; }
        public bool running { get; private set; }
        public bool paused { get; private set; }
        public PlayerInfo player { get; private set; }
        public readonly List<Feature> features = new List<Feature>();
        public readonly List<Payment> payments = new List<Payment>();

        // The client the app started last (the one that reports).
        public static Client started { get; private set; }

        public void start(string log_path, string api_key)
        {
            started = this;
            this.log_path = log_path;
            this.api_key = api_key;
            running = true;
        }

        public void on(PlayerInfo info)
        {
            if (running)
                player = info;
        }

        public void on(Feature f)
        {
            if (!running)
                return;
            features.Add(f);
            Log("feature " + f.name + " x" + f.amount);
        }

        public void on(Payment p)
        {
            if (!running)
                return;
            payments.Add(p);
            Log("payment " + p.transaction_id + " " + p.price + " " + p.currency);
        }

        public void pause() { paused = true; }
        public void resume() { paused = false; }
        public void destroy() { running = false; }

        void Log(string msg)
        {
            if (log_func != null)
                log_func(msg);
        }
    }
}
