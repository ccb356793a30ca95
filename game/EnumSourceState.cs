/*
 * Five playback states of a source. ERROR sits at zero, so a default, uninitialized value of this
 * type reads as ERROR.
 */
namespace game
{
    using game;
    
    public enum EnumSourceState
    {
        
        /** 
        * 因为程序错误、状态不是预期的、而且无法恢复。
        */
        ERROR = 0,
        /** 
        * 正在初始化，包括异步加载、连接、各种原因未创建成功。
        */
        INITIAL = 1,
        /** 
        * 正在播放中。
        */
        PLAYING = 2,
        /** 
        * 被暂停。
        */
        PAUSED = 3,
        /** 
        * 播放完、或者明确调用了 Stop 的结果。
        */
        STOPPED = 4,
    }
}
