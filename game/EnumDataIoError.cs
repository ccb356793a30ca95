namespace game
{
    using game;
    
    /// <summary>
    /// Each read or write step returns one of these. Only SUCCESS lets the next step run; any other
    /// code is passed up unchanged.
    /// </summary>
    public enum EnumDataIoError
    {
        
        // 数据序列化相关错误。
        NONE = -1, // 未知错误
        SUCCESS = 0, // 操作成功
        NO_SPACE_LEFT_IN_ARRAY = 1,
        HAS_LEFT_SPACE = 2, // 数组写入哪个数据中途存在剩余空间
        ARRAY_STACK_IS_EMPTY = 3, // 尝试EndArray(或者尝试读写字段)，但是发现已经没有数组可以操作了
        
        // 数据处理相关错误。
        FAIL_READ = 4, // 各种读取方法返回失败
        TYPE_DONT_MATCH = 5, // 各种类型不匹配
        
        // 网络相关错误。
        NET_ERROR = 6,
        
        // 其他错误。
        DATA_MISSING = 7, // 找不到数据
        VERSION_MISMATCH = 8, // 版本不匹配
        DATA_INCOMPATIBLE = 9, // 数据不兼容
        CANCELLED = 10, // 操作被取消。
        BANNED = 11, // 账号被禁
    }
}
