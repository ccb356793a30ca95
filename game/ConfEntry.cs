using System;

namespace game
{
    /// <summary>
    /// One record of a config bundle (see Configs.Load): where its payload sits and in which
    /// format, and the config once resolved. status: 0 not loaded, 1 resolved, 2 marked for release.
    /// </summary>
    public class ConfEntry
    {
        public uint id;
        public int format;
        public int class_id;
        public long stream_pos;
        public int status;
        public ConfBase conf;

        /// <summary>
        /// The config's class, known from class_id without resolving the payload.
        /// </summary>
        public Type class_type
        {
            get { return AutogenBundle.id2type(class_id); }
        }
    }
}
