/** 自动·生成 */
namespace game {
/// <summary>
/// Holds one request and one response object under the fixed code 1, and tracks the outcome through
/// a single error slot. The call counts as done once any error object is stored, whether or not
/// that object reports ok.
/// </summary>
public class RPC_PING : IRpc {
    /// <summary>
    /// Null means no outcome has been recorded yet. Any non-null value marks the call as done,
    /// including one whose isOk is true.
    /// </summary>
    public IRpcError error;
    /// <summary>
    /// Created with the instance and cleared in place by reset, so one RPC_PING object can be
    /// refilled and reused. The field keeps its concrete type for callers that hold this class,
    /// while getRequest exposes it only as IMetaStruct.
    /// </summary>
    public RPC_REQ_PING req = new RPC_REQ_PING();
    public RPC_RSP_PING rsp = new RPC_RSP_PING();
    
    /// <summary>
    /// Returns the class name as a string literal, as every class in this file does. It matches the
    /// type name only as long as both are edited together.
    /// </summary>
    public string CLASS_NAME() {
        return "RPC_PING";
    }
    
    /// <summary>
    /// The numeric code for this call. Every class in this file returns a different constant, so
    /// giving two classes the same value would make the code ambiguous.
    /// </summary>
    public int getCode() {
        return 1;
    }
    
    /// <summary>
    /// Stores the outcome as given, with no checks. Passing null puts the object back into the
    /// not-done state and leaves req and rsp untouched.
    /// </summary>
    public void setError(IRpcError error) {
        this.error = error;
    }
    
    public IRpcError getError() {
        return this.error;
    }
    
    /// <summary>
    /// Returns the req field itself, typed as IMetaStruct, so generic code can handle any IRpc here
    /// without knowing the concrete request class.
    /// </summary>
    public IMetaStruct getRequest() {
        return this.req;
    }
    
    public IMetaStruct getResponse() {
        return this.rsp;
    }
    
    /// <summary>
    /// Traced: with error null, this gives false. With an error set, whether ok or not, it gives
    /// true.
    /// </summary>
    public bool isDone() {
        return (this.error != null);
    }
    
    /// <summary>
    /// The null test comes first, so isOk is only called on a stored error. A fresh or reset object
    /// therefore reports true here even though isDone is false, so a true result alone does not
    /// show that an outcome has arrived.
    /// </summary>
    public bool isSuccess() {
        return ((this.error == null)
                    || this.error.isOk());
    }
    
    /// <summary>
    /// A call with no outcome yet is never reported as failed. Null error gives false, an ok error
    /// gives false, and only a stored error whose isOk is false gives true.
    /// </summary>
    public bool isFailed() {
        if (this.isDone()) {
            return !this.isSuccess();
        }
        return false;
    }
    
    /// <summary>
    /// Clears the error before the payloads, so isDone turns false. req and rsp are cleared through
    /// their own reset methods rather than replaced, so they stay the same objects.
    /// </summary>
    public void reset() {
        this.error = null;
        this.req.reset();
        this.rsp.reset();
    }
}
/// <summary>
/// Same shape and state rules as RPC_PING, under code 2, with RPC_REQ_CREATE_PLAYER and
/// RPC_RSP_CREATE_PLAYER as its payloads.
/// </summary>
public class RPC_CREATE_PLAYER : IRpc {
    public IRpcError error;
    public RPC_REQ_CREATE_PLAYER req = new RPC_REQ_CREATE_PLAYER();
    /// <summary>
    /// Generic code reaches this only through getResponse. The typed field lets code holding this
    /// class use the concrete response type without a cast.
    /// </summary>
    public RPC_RSP_CREATE_PLAYER rsp = new RPC_RSP_CREATE_PLAYER();
    
    public string CLASS_NAME() {
        return "RPC_CREATE_PLAYER";
    }
    
    public int getCode() {
        // Returns 2, so this call and RPC_PING's 1 are the only codes here below 50.
        return 2;
    }
    
    public void setError(IRpcError error) {
        this.error = error;
    }
    
    public IRpcError getError() {
        return this.error;
    }
    
    /// <summary>
    /// Each call returns the same req field, so anything written through the returned IMetaStruct
    /// is what the req field holds.
    /// </summary>
    public IMetaStruct getRequest() {
        return this.req;
    }
    
    public IMetaStruct getResponse() {
        return this.rsp;
    }
    
    /// <summary>
    /// Once true, this stays true until setError(null) or reset; nothing in the class clears it on
    /// its own.
    /// </summary>
    public bool isDone() {
        return (this.error != null);
    }
    
    public bool isSuccess() {
        return ((this.error == null)
                    || this.error.isOk());
    }
    
    public bool isFailed() {
        if (this.isDone()) {
            return !this.isSuccess();
        }
        return false;
    }
    
    public void reset() {
        this.error = null;
        this.req.reset();
        this.rsp.reset();
    }
}
/// <summary>
/// Wraps the call coded 50, keeping the same done, success and failed rules as the classes above.
/// </summary>
public class RPC_GET_WORLD : IRpc {
    public IRpcError error;
    public RPC_REQ_GET_WORLD req = new RPC_REQ_GET_WORLD();
    public RPC_RSP_GET_WORLD rsp = new RPC_RSP_GET_WORLD();
    
    public string CLASS_NAME() {
        return "RPC_GET_WORLD";
    }
    
    public int getCode() {
        // Starts the run of codes 50 to 58 that the following classes use, with 541 placed beside
        // 54.
        return 50;
    }
    
    /// <summary>
    /// A second call replaces the first outcome outright; no earlier error is kept.
    /// </summary>
    public void setError(IRpcError error) {
        this.error = error;
    }
    
    public IRpcError getError() {
        return this.error;
    }
    
    public IMetaStruct getRequest() {
        return this.req;
    }
    
    public IMetaStruct getResponse() {
        return this.rsp;
    }
    
    public bool isDone() {
        return (this.error != null);
    }
    
    public bool isSuccess() {
        return ((this.error == null)
                    || this.error.isOk());
    }
    
    /// <summary>
    /// Traced for an error whose isOk is false: isDone gives true and isSuccess gives false, so
    /// this returns true.
    /// </summary>
    public bool isFailed() {
        if (this.isDone()) {
            return !this.isSuccess();
        }
        return false;
    }
    
    /// <summary>
    /// After this, isDone, isSuccess and isFailed read false, true and false, the same as for a
    /// newly constructed object.
    /// </summary>
    public void reset() {
        this.error = null;
        this.req.reset();
        this.rsp.reset();
    }
}
/// <summary>
/// Carries the call coded 51, with RPC_REQ_SAVE_WORLD and RPC_RSP_SAVE_WORLD as its request and
/// response.
/// </summary>
public class RPC_SAVE_WORLD : IRpc {
    /// <summary>
    /// Public, so code can assign it directly instead of through setError. Either route leaves the
    /// object in the same state, because every check here reads this field.
    /// </summary>
    public IRpcError error;
    public RPC_REQ_SAVE_WORLD req = new RPC_REQ_SAVE_WORLD();
    public RPC_RSP_SAVE_WORLD rsp = new RPC_RSP_SAVE_WORLD();
    
    public string CLASS_NAME() {
        return "RPC_SAVE_WORLD";
    }
    
    public int getCode() {
        return 51;
    }
    
    public void setError(IRpcError error) {
        this.error = error;
    }
    
    public IRpcError getError() {
        return this.error;
    }
    
    public IMetaStruct getRequest() {
        return this.req;
    }
    
    public IMetaStruct getResponse() {
        return this.rsp;
    }
    
    public bool isDone() {
        return (this.error != null);
    }
    
    /// <summary>
    /// The stored error's own isOk decides success. This class adds no rule of its own about which
    /// errors count as ok.
    /// </summary>
    public bool isSuccess() {
        return ((this.error == null)
                    || this.error.isOk());
    }
    
    public bool isFailed() {
        if (this.isDone()) {
            return !this.isSuccess();
        }
        return false;
    }
    
    public void reset() {
        this.error = null;
        this.req.reset();
        this.rsp.reset();
    }
}
/// <summary>
/// Carries the call coded 52. It is separate from RPC_SAVE_WORLD's 51 and has its own request and
/// response types.
/// </summary>
public class RPC_SAVE_WORLD_DIFF : IRpc {
    public IRpcError error;
    public RPC_REQ_SAVE_WORLD_DIFF req = new RPC_REQ_SAVE_WORLD_DIFF();
    public RPC_RSP_SAVE_WORLD_DIFF rsp = new RPC_RSP_SAVE_WORLD_DIFF();
    
    public string CLASS_NAME() {
        return "RPC_SAVE_WORLD_DIFF";
    }
    
    public int getCode() {
        // Distinct from 51, so a code lookup never confuses this class with RPC_SAVE_WORLD despite
        // the shared name prefix.
        return 52;
    }
    
    public void setError(IRpcError error) {
        this.error = error;
    }
    
    public IRpcError getError() {
        return this.error;
    }
    
    public IMetaStruct getRequest() {
        return this.req;
    }
    
    /// <summary>
    /// Returns the rsp field typed as IMetaStruct. A caller that only holds an IRpc reads the
    /// response through this, not through the field.
    /// </summary>
    public IMetaStruct getResponse() {
        return this.rsp;
    }
    
    public bool isDone() {
        return (this.error != null);
    }
    
    public bool isSuccess() {
        return ((this.error == null)
                    || this.error.isOk());
    }
    
    public bool isFailed() {
        if (this.isDone()) {
            return !this.isSuccess();
        }
        return false;
    }
    
    /// <summary>
    /// The order only matters to code reading state between the steps: the error is gone before
    /// either payload is cleared.
    /// </summary>
    public void reset() {
        this.error = null;
        this.req.reset();
        this.rsp.reset();
    }
}
/// <summary>
/// Carries the call coded 53, with the same single-slot outcome tracking.
/// </summary>
public class RPC_SAVE_SOC_ID : IRpc {
    public IRpcError error;
    public RPC_REQ_SAVE_SOC_ID req = new RPC_REQ_SAVE_SOC_ID();
    public RPC_RSP_SAVE_SOC_ID rsp = new RPC_RSP_SAVE_SOC_ID();
    
    public string CLASS_NAME() {
        return "RPC_SAVE_SOC_ID";
    }
    
    public int getCode() {
        return 53;
    }
    
    public void setError(IRpcError error) {
        this.error = error;
    }
    
    public IRpcError getError() {
        return this.error;
    }
    
    public IMetaStruct getRequest() {
        return this.req;
    }
    
    public IMetaStruct getResponse() {
        return this.rsp;
    }
    
    /// <summary>
    /// Reads only the error field. The contents of req and rsp never affect whether the call counts
    /// as done.
    /// </summary>
    public bool isDone() {
        return (this.error != null);
    }
    
    public bool isSuccess() {
        return ((this.error == null)
                    || this.error.isOk());
    }
    
    /// <summary>
    /// isDone is checked first, so with a null error this returns false before isSuccess is
    /// consulted.
    /// </summary>
    public bool isFailed() {
        if (this.isDone()) {
            return !this.isSuccess();
        }
        return false;
    }
    
    public void reset() {
        this.error = null;
        this.req.reset();
        this.rsp.reset();
    }
}
/// <summary>
/// Carries the call coded 54. RPC_GET_PLAYERS_INFO_BY_IDS, which follows, uses 541 rather than 55.
/// </summary>
public class RPC_GET_PLAYERS_INFO : IRpc {
    public IRpcError error;
    public RPC_REQ_GET_PLAYERS_INFO req = new RPC_REQ_GET_PLAYERS_INFO();
    public RPC_RSP_GET_PLAYERS_INFO rsp = new RPC_RSP_GET_PLAYERS_INFO();
    
    public string CLASS_NAME() {
        return "RPC_GET_PLAYERS_INFO";
    }
    
    public int getCode() {
        // Compared as a plain int, so 54 never collides with 541 even though one is a prefix of
        // the other in decimal.
        return 54;
    }
    
    public void setError(IRpcError error) {
        this.error = error;
    }
    
    public IRpcError getError() {
        return this.error;
    }
    
    public IMetaStruct getRequest() {
        return this.req;
    }
    
    public IMetaStruct getResponse() {
        return this.rsp;
    }
    
    public bool isDone() {
        return (this.error != null);
    }
    
    public bool isSuccess() {
        return ((this.error == null)
                    || this.error.isOk());
    }
    
    public bool isFailed() {
        if (this.isDone()) {
            return !this.isSuccess();
        }
        return false;
    }
    
    /// <summary>
    /// reset leaves getCode and CLASS_NAME unaffected, since both return constants and hold no
    /// state.
    /// </summary>
    public void reset() {
        this.error = null;
        this.req.reset();
        this.rsp.reset();
    }
}
/// <summary>
/// Carries the call coded 541, with its own request and response types.
/// </summary>
public class RPC_GET_PLAYERS_INFO_BY_IDS : IRpc {
    public IRpcError error;
    public RPC_REQ_GET_PLAYERS_INFO_BY_IDS req = new RPC_REQ_GET_PLAYERS_INFO_BY_IDS();
    public RPC_RSP_GET_PLAYERS_INFO_BY_IDS rsp = new RPC_RSP_GET_PLAYERS_INFO_BY_IDS();
    
    public string CLASS_NAME() {
        return "RPC_GET_PLAYERS_INFO_BY_IDS";
    }
    
    public int getCode() {
        // 541 breaks the two-digit run of its neighbours. Anything that assumes codes fit below
        // 100 must still allow for it.
        return 541;
    }
    
    public void setError(IRpcError error) {
        this.error = error;
    }
    
    public IRpcError getError() {
        return this.error;
    }
    
    public IMetaStruct getRequest() {
        return this.req;
    }
    
    public IMetaStruct getResponse() {
        return this.rsp;
    }
    
    public bool isDone() {
        return (this.error != null);
    }
    
    /// <summary>
    /// Traced with an ok error: error is non-null, so the second test runs and isOk returns true,
    /// giving true.
    /// </summary>
    public bool isSuccess() {
        return ((this.error == null)
                    || this.error.isOk());
    }
    
    public bool isFailed() {
        if (this.isDone()) {
            return !this.isSuccess();
        }
        return false;
    }
    
    public void reset() {
        this.error = null;
        this.req.reset();
        this.rsp.reset();
    }
}
/// <summary>
/// Carries the call coded 55, which continues the sequence after 54.
/// </summary>
public class RPC_GET_RAND_PLAYERS_INFO : IRpc {
    public IRpcError error;
    public RPC_REQ_GET_RAND_PLAYERS_INFO req = new RPC_REQ_GET_RAND_PLAYERS_INFO();
    public RPC_RSP_GET_RAND_PLAYERS_INFO rsp = new RPC_RSP_GET_RAND_PLAYERS_INFO();
    
    public string CLASS_NAME() {
        return "RPC_GET_RAND_PLAYERS_INFO";
    }
    
    public int getCode() {
        return 55;
    }
    
    public void setError(IRpcError error) {
        this.error = error;
    }
    
    public IRpcError getError() {
        return this.error;
    }
    
    public IMetaStruct getRequest() {
        return this.req;
    }
    
    public IMetaStruct getResponse() {
        return this.rsp;
    }
    
    /// <summary>
    /// The result never depends on how many times setError was called; only whether the field
    /// currently holds a non-null value.
    /// </summary>
    public bool isDone() {
        return (this.error != null);
    }
    
    public bool isSuccess() {
        return ((this.error == null)
                    || this.error.isOk());
    }
    
    public bool isFailed() {
        if (this.isDone()) {
            return !this.isSuccess();
        }
        return false;
    }
    
    /// <summary>
    /// Calling this on an object that was never used is harmless: error is already null and each
    /// payload is reset from its initial state.
    /// </summary>
    public void reset() {
        this.error = null;
        this.req.reset();
        this.rsp.reset();
    }
}
/// <summary>
/// Carries the call coded 56, with RPC_REQ_SAVE_PLR_EMAIL and RPC_RSP_SAVE_PLR_EMAIL as payloads.
/// </summary>
public class RPC_SAVE_PLR_EMAIL : IRpc {
    public IRpcError error;
    public RPC_REQ_SAVE_PLR_EMAIL req = new RPC_REQ_SAVE_PLR_EMAIL();
    public RPC_RSP_SAVE_PLR_EMAIL rsp = new RPC_RSP_SAVE_PLR_EMAIL();
    
    public string CLASS_NAME() {
        return "RPC_SAVE_PLR_EMAIL";
    }
    
    public int getCode() {
        return 56;
    }
    
    public void setError(IRpcError error) {
        this.error = error;
    }
    
    /// <summary>
    /// Returns whatever setError last stored, including null before any outcome. Callers must allow
    /// for a null result.
    /// </summary>
    public IRpcError getError() {
        return this.error;
    }
    
    public IMetaStruct getRequest() {
        return this.req;
    }
    
    public IMetaStruct getResponse() {
        return this.rsp;
    }
    
    public bool isDone() {
        return (this.error != null);
    }
    
    public bool isSuccess() {
        return ((this.error == null)
                    || this.error.isOk());
    }
    
    /// <summary>
    /// Traced for a fresh object: isDone gives false, so this returns false without calling
    /// isSuccess.
    /// </summary>
    public bool isFailed() {
        if (this.isDone()) {
            return !this.isSuccess();
        }
        return false;
    }
    
    public void reset() {
        this.error = null;
        this.req.reset();
        this.rsp.reset();
    }
}
/// <summary>
/// Carries the call coded 57.
/// </summary>
public class RPC_GET_PLAYERS_FB_IDS : IRpc {
    public IRpcError error;
    public RPC_REQ_GET_PLAYERS_FB_IDS req = new RPC_REQ_GET_PLAYERS_FB_IDS();
    public RPC_RSP_GET_PLAYERS_FB_IDS rsp = new RPC_RSP_GET_PLAYERS_FB_IDS();
    
    public string CLASS_NAME() {
        return "RPC_GET_PLAYERS_FB_IDS";
    }
    
    public int getCode() {
        return 57;
    }
    
    public void setError(IRpcError error) {
        this.error = error;
    }
    
    public IRpcError getError() {
        return this.error;
    }
    
    public IMetaStruct getRequest() {
        return this.req;
    }
    
    public IMetaStruct getResponse() {
        // Hands out the rsp field. Reading through it before isDone is true sees whatever state
        // rsp was left in by construction or the last reset.
        return this.rsp;
    }
    
    public bool isDone() {
        return (this.error != null);
    }
    
    public bool isSuccess() {
        return ((this.error == null)
                    || this.error.isOk());
    }
    
    public bool isFailed() {
        if (this.isDone()) {
            return !this.isSuccess();
        }
        return false;
    }
    
    public void reset() {
        this.error = null;
        this.req.reset();
        this.rsp.reset();
    }
}
/// <summary>
/// Carries the call coded 58, the last of the 50 to 58 run.
/// </summary>
public class RPC_GET_PLAYERS_BY_ID : IRpc {
    public IRpcError error;
    public RPC_REQ_GET_PLAYERS_BY_ID req = new RPC_REQ_GET_PLAYERS_BY_ID();
    public RPC_RSP_GET_PLAYERS_BY_ID rsp = new RPC_RSP_GET_PLAYERS_BY_ID();
    
    public string CLASS_NAME() {
        return "RPC_GET_PLAYERS_BY_ID";
    }
    
    public int getCode() {
        return 58;
    }
    
    public void setError(IRpcError error) {
        this.error = error;
    }
    
    public IRpcError getError() {
        return this.error;
    }
    
    public IMetaStruct getRequest() {
        return this.req;
    }
    
    public IMetaStruct getResponse() {
        return this.rsp;
    }
    
    public bool isDone() {
        return (this.error != null);
    }
    
    public bool isSuccess() {
        return ((this.error == null)
                    || this.error.isOk());
    }
    
    public bool isFailed() {
        if (this.isDone()) {
            return !this.isSuccess();
        }
        return false;
    }
    
    /// <summary>
    /// Used between calls so that a leftover error does not make the next use of this object read
    /// as already done.
    /// </summary>
    public void reset() {
        this.error = null;
        this.req.reset();
        this.rsp.reset();
    }
}
/// <summary>
/// Carries the call coded 60, the first of the 60 to 73 run that follows.
/// </summary>
public class RPC_RESTORE_WORLD : IRpc {
    public IRpcError error;
    public RPC_REQ_RESTORE_WORLD req = new RPC_REQ_RESTORE_WORLD();
    public RPC_RSP_RESTORE_WORLD rsp = new RPC_RSP_RESTORE_WORLD();
    
    public string CLASS_NAME() {
        return "RPC_RESTORE_WORLD";
    }
    
    public int getCode() {
        return 60;
    }
    
    public void setError(IRpcError error) {
        this.error = error;
    }
    
    public IRpcError getError() {
        return this.error;
    }
    
    public IMetaStruct getRequest() {
        return this.req;
    }
    
    public IMetaStruct getResponse() {
        return this.rsp;
    }
    
    public bool isDone() {
        return (this.error != null);
    }
    
    /// <summary>
    /// With no error stored, this gives true. It reports the absence of a failure, not that a
    /// response was received.
    /// </summary>
    public bool isSuccess() {
        return ((this.error == null)
                    || this.error.isOk());
    }
    
    public bool isFailed() {
        if (this.isDone()) {
            return !this.isSuccess();
        }
        return false;
    }
    
    public void reset() {
        this.error = null;
        this.req.reset();
        this.rsp.reset();
    }
}
/// <summary>
/// Carries the call coded 61, with RPC_REQ_GET_PENDINGS and RPC_RSP_GET_PENDINGS as payloads.
/// </summary>
public class RPC_GET_PENDINGS : IRpc {
    public IRpcError error;
    public RPC_REQ_GET_PENDINGS req = new RPC_REQ_GET_PENDINGS();
    public RPC_RSP_GET_PENDINGS rsp = new RPC_RSP_GET_PENDINGS();
    
    public string CLASS_NAME() {
        return "RPC_GET_PENDINGS";
    }
    
    public int getCode() {
        return 61;
    }
    
    public void setError(IRpcError error) {
        this.error = error;
    }
    
    public IRpcError getError() {
        return this.error;
    }
    
    public IMetaStruct getRequest() {
        return this.req;
    }
    
    public IMetaStruct getResponse() {
        return this.rsp;
    }
    
    public bool isDone() {
        return (this.error != null);
    }
    
    public bool isSuccess() {
        return ((this.error == null)
                    || this.error.isOk());
    }
    
    public bool isFailed() {
        if (this.isDone()) {
            return !this.isSuccess();
        }
        return false;
    }
    
    public void reset() {
        this.error = null;
        this.req.reset();
        this.rsp.reset();
    }
}
/// <summary>
/// Carries the call coded 610, a separate class from RPC_GET_PENDINGS with its own request and
/// response types.
/// </summary>
public class RPC_GET_PENDINGS_2 : IRpc {
    public IRpcError error;
    public RPC_REQ_GET_PENDINGS_2 req = new RPC_REQ_GET_PENDINGS_2();
    public RPC_RSP_GET_PENDINGS_2 rsp = new RPC_RSP_GET_PENDINGS_2();
    
    public string CLASS_NAME() {
        return "RPC_GET_PENDINGS_2";
    }
    
    public int getCode() {
        // 610 is not the next value after 61. Like 541, it must be matched exactly rather than
        // assumed to fall in a two-digit range.
        return 610;
    }
    
    public void setError(IRpcError error) {
        this.error = error;
    }
    
    public IRpcError getError() {
        return this.error;
    }
    
    public IMetaStruct getRequest() {
        return this.req;
    }
    
    public IMetaStruct getResponse() {
        return this.rsp;
    }
    
    public bool isDone() {
        return (this.error != null);
    }
    
    public bool isSuccess() {
        return ((this.error == null)
                    || this.error.isOk());
    }
    
    public bool isFailed() {
        if (this.isDone()) {
            return !this.isSuccess();
        }
        return false;
    }
    
    public void reset() {
        this.error = null;
        this.req.reset();
        this.rsp.reset();
    }
}
/// <summary>
/// Carries the call coded 62, resuming the two-digit sequence after 610.
/// </summary>
public class RPC_APPLY_PENDING : IRpc {
    public IRpcError error;
    public RPC_REQ_APPLY_PENDING req = new RPC_REQ_APPLY_PENDING();
    public RPC_RSP_APPLY_PENDING rsp = new RPC_RSP_APPLY_PENDING();
    
    public string CLASS_NAME() {
        return "RPC_APPLY_PENDING";
    }
    
    public int getCode() {
        return 62;
    }
    
    public void setError(IRpcError error) {
        this.error = error;
    }
    
    public IRpcError getError() {
        return this.error;
    }
    
    public IMetaStruct getRequest() {
        return this.req;
    }
    
    public IMetaStruct getResponse() {
        return this.rsp;
    }
    
    /// <summary>
    /// This is the only check that distinguishes "no outcome yet" from "succeeded". isSuccess alone
    /// returns true in both cases.
    /// </summary>
    public bool isDone() {
        return (this.error != null);
    }
    
    public bool isSuccess() {
        return ((this.error == null)
                    || this.error.isOk());
    }
    
    public bool isFailed() {
        if (this.isDone()) {
            return !this.isSuccess();
        }
        return false;
    }
    
    public void reset() {
        this.error = null;
        this.req.reset();
        this.rsp.reset();
    }
}
/// <summary>
/// Carries the call coded 63.
/// </summary>
public class RPC_GET_GAME_VERSION : IRpc {
    public IRpcError error;
    public RPC_REQ_GET_GAME_VERSION req = new RPC_REQ_GET_GAME_VERSION();
    public RPC_RSP_GET_GAME_VERSION rsp = new RPC_RSP_GET_GAME_VERSION();
    
    public string CLASS_NAME() {
        return "RPC_GET_GAME_VERSION";
    }
    
    public int getCode() {
        return 63;
    }
    
    public void setError(IRpcError error) {
        this.error = error;
    }
    
    public IRpcError getError() {
        return this.error;
    }
    
    public IMetaStruct getRequest() {
        return this.req;
    }
    
    public IMetaStruct getResponse() {
        return this.rsp;
    }
    
    public bool isDone() {
        return (this.error != null);
    }
    
    /// <summary>
    /// Because isOk is only reached when error is non-null, an IRpcError implementation never sees
    /// a call on a missing instance from here.
    /// </summary>
    public bool isSuccess() {
        return ((this.error == null)
                    || this.error.isOk());
    }
    
    public bool isFailed() {
        if (this.isDone()) {
            return !this.isSuccess();
        }
        return false;
    }
    
    public void reset() {
        this.error = null;
        this.req.reset();
        this.rsp.reset();
    }
}
/// <summary>
/// Carries the call coded 64.
/// </summary>
public class RPC_SAVE_GOLD_LOG : IRpc {
    public IRpcError error;
    public RPC_REQ_SAVE_GOLD_LOG req = new RPC_REQ_SAVE_GOLD_LOG();
    public RPC_RSP_SAVE_GOLD_LOG rsp = new RPC_RSP_SAVE_GOLD_LOG();
    
    public string CLASS_NAME() {
        return "RPC_SAVE_GOLD_LOG";
    }
    
    public int getCode() {
        return 64;
    }
    
    /// <summary>
    /// setError does not check whether the call already finished, so a later outcome silently
    /// overwrites an earlier one.
    /// </summary>
    public void setError(IRpcError error) {
        this.error = error;
    }
    
    public IRpcError getError() {
        return this.error;
    }
    
    public IMetaStruct getRequest() {
        return this.req;
    }
    
    public IMetaStruct getResponse() {
        return this.rsp;
    }
    
    public bool isDone() {
        return (this.error != null);
    }
    
    public bool isSuccess() {
        return ((this.error == null)
                    || this.error.isOk());
    }
    
    public bool isFailed() {
        if (this.isDone()) {
            return !this.isSuccess();
        }
        return false;
    }
    
    public void reset() {
        this.error = null;
        this.req.reset();
        this.rsp.reset();
    }
}
/// <summary>
/// Carries the call coded 65. The next class, RPC_SAVE_GPLUS, uses 67.
/// </summary>
public class RPC_SYNC_WALL : IRpc {
    public IRpcError error;
    public RPC_REQ_SYNC_WALL req = new RPC_REQ_SYNC_WALL();
    public RPC_RSP_SYNC_WALL rsp = new RPC_RSP_SYNC_WALL();
    
    public string CLASS_NAME() {
        return "RPC_SYNC_WALL";
    }
    
    public int getCode() {
        return 65;
    }
    
    public void setError(IRpcError error) {
        this.error = error;
    }
    
    public IRpcError getError() {
        return this.error;
    }
    
    public IMetaStruct getRequest() {
        return this.req;
    }
    
    public IMetaStruct getResponse() {
        return this.rsp;
    }
    
    public bool isDone() {
        return (this.error != null);
    }
    
    public bool isSuccess() {
        return ((this.error == null)
                    || this.error.isOk());
    }
    
    public bool isFailed() {
        if (this.isDone()) {
            return !this.isSuccess();
        }
        return false;
    }
    
    /// <summary>
    /// Resetting the payloads relies on their own reset methods. This class does not replace req or
    /// rsp with new instances.
    /// </summary>
    public void reset() {
        this.error = null;
        this.req.reset();
        this.rsp.reset();
    }
}
/// <summary>
/// Carries the call coded 67, with RPC_REQ_SAVE_GPLUS and RPC_RSP_SAVE_GPLUS as payloads.
/// </summary>
public class RPC_SAVE_GPLUS : IRpc {
    public IRpcError error;
    public RPC_REQ_SAVE_GPLUS req = new RPC_REQ_SAVE_GPLUS();
    public RPC_RSP_SAVE_GPLUS rsp = new RPC_RSP_SAVE_GPLUS();
    
    public string CLASS_NAME() {
        return "RPC_SAVE_GPLUS";
    }
    
    public int getCode() {
        return 67;
    }
    
    public void setError(IRpcError error) {
        this.error = error;
    }
    
    public IRpcError getError() {
        return this.error;
    }
    
    public IMetaStruct getRequest() {
        return this.req;
    }
    
    public IMetaStruct getResponse() {
        return this.rsp;
    }
    
    public bool isDone() {
        return (this.error != null);
    }
    
    public bool isSuccess() {
        return ((this.error == null)
                    || this.error.isOk());
    }
    
    /// <summary>
    /// Returns true only in the done-and-not-ok case. The three checks split every state into
    /// exactly one of not done, done and ok, or done and failed.
    /// </summary>
    public bool isFailed() {
        if (this.isDone()) {
            return !this.isSuccess();
        }
        return false;
    }
    
    public void reset() {
        this.error = null;
        this.req.reset();
        this.rsp.reset();
    }
}
/// <summary>
/// Carries the call coded 68.
/// </summary>
public class RPC_RESTORE_GAME_BY_PLR_ID : IRpc {
    public IRpcError error;
    public RPC_REQ_RESTORE_GAME_BY_PLR_ID req = new RPC_REQ_RESTORE_GAME_BY_PLR_ID();
    public RPC_RSP_RESTORE_GAME_BY_PLR_ID rsp = new RPC_RSP_RESTORE_GAME_BY_PLR_ID();
    
    public string CLASS_NAME() {
        return "RPC_RESTORE_GAME_BY_PLR_ID";
    }
    
    public int getCode() {
        return 68;
    }
    
    public void setError(IRpcError error) {
        this.error = error;
    }
    
    public IRpcError getError() {
        return this.error;
    }
    
    /// <summary>
    /// Unlike the typed req field, this returns the interface type, so generic code needs a cast to
    /// reach members specific to the request class.
    /// </summary>
    public IMetaStruct getRequest() {
        return this.req;
    }
    
    public IMetaStruct getResponse() {
        return this.rsp;
    }
    
    public bool isDone() {
        return (this.error != null);
    }
    
    public bool isSuccess() {
        return ((this.error == null)
                    || this.error.isOk());
    }
    
    public bool isFailed() {
        if (this.isDone()) {
            return !this.isSuccess();
        }
        return false;
    }
    
    public void reset() {
        this.error = null;
        this.req.reset();
        this.rsp.reset();
    }
}
/// <summary>
/// Carries the call coded 69.
/// </summary>
public class RPC_GET_ONLINE_PLAYERS_INFO : IRpc {
    public IRpcError error;
    public RPC_REQ_GET_ONLINE_PLAYERS_INFO req = new RPC_REQ_GET_ONLINE_PLAYERS_INFO();
    public RPC_RSP_GET_ONLINE_PLAYERS_INFO rsp = new RPC_RSP_GET_ONLINE_PLAYERS_INFO();
    
    public string CLASS_NAME() {
        return "RPC_GET_ONLINE_PLAYERS_INFO";
    }
    
    public int getCode() {
        return 69;
    }
    
    public void setError(IRpcError error) {
        this.error = error;
    }
    
    public IRpcError getError() {
        return this.error;
    }
    
    public IMetaStruct getRequest() {
        return this.req;
    }
    
    public IMetaStruct getResponse() {
        return this.rsp;
    }
    
    /// <summary>
    /// Traced after setError(null): error is null again, so this returns false, as it did before
    /// any outcome.
    /// </summary>
    public bool isDone() {
        return (this.error != null);
    }
    
    public bool isSuccess() {
        return ((this.error == null)
                    || this.error.isOk());
    }
    
    public bool isFailed() {
        if (this.isDone()) {
            return !this.isSuccess();
        }
        return false;
    }
    
    public void reset() {
        this.error = null;
        this.req.reset();
        this.rsp.reset();
    }
}
/// <summary>
/// Carries the call coded 70, with RPC_REQ_IS_MY_WORLD_BANNED and RPC_RSP_IS_MY_WORLD_BANNED as
/// payloads.
/// </summary>
public class RPC_IS_MY_WORLD_BANNED : IRpc {
    public IRpcError error;
    public RPC_REQ_IS_MY_WORLD_BANNED req = new RPC_REQ_IS_MY_WORLD_BANNED();
    public RPC_RSP_IS_MY_WORLD_BANNED rsp = new RPC_RSP_IS_MY_WORLD_BANNED();
    
    public string CLASS_NAME() {
        return "RPC_IS_MY_WORLD_BANNED";
    }
    
    public int getCode() {
        return 70;
    }
    
    public void setError(IRpcError error) {
        this.error = error;
    }
    
    public IRpcError getError() {
        return this.error;
    }
    
    public IMetaStruct getRequest() {
        return this.req;
    }
    
    public IMetaStruct getResponse() {
        return this.rsp;
    }
    
    public bool isDone() {
        return (this.error != null);
    }
    
    /// <summary>
    /// Decides only on the error object. Whatever the response payload contains plays no part in
    /// success here.
    /// </summary>
    public bool isSuccess() {
        return ((this.error == null)
                    || this.error.isOk());
    }
    
    public bool isFailed() {
        if (this.isDone()) {
            return !this.isSuccess();
        }
        return false;
    }
    
    public void reset() {
        this.error = null;
        this.req.reset();
        this.rsp.reset();
    }
}
/// <summary>
/// Carries the call coded 71.
/// </summary>
public class RPC_REPORT_ABUSE : IRpc {
    public IRpcError error;
    public RPC_REQ_REPORT_ABUSE req = new RPC_REQ_REPORT_ABUSE();
    public RPC_RSP_REPORT_ABUSE rsp = new RPC_RSP_REPORT_ABUSE();
    
    public string CLASS_NAME() {
        return "RPC_REPORT_ABUSE";
    }
    
    public int getCode() {
        return 71;
    }
    
    public void setError(IRpcError error) {
        this.error = error;
    }
    
    public IRpcError getError() {
        return this.error;
    }
    
    public IMetaStruct getRequest() {
        return this.req;
    }
    
    public IMetaStruct getResponse() {
        return this.rsp;
    }
    
    public bool isDone() {
        return (this.error != null);
    }
    
    public bool isSuccess() {
        return ((this.error == null)
                    || this.error.isOk());
    }
    
    public bool isFailed() {
        if (this.isDone()) {
            return !this.isSuccess();
        }
        return false;
    }
    
    /// <summary>
    /// After this, getError returns null until setError is called again.
    /// </summary>
    public void reset() {
        this.error = null;
        this.req.reset();
        this.rsp.reset();
    }
}
/// <summary>
/// Carries the call coded 72.
/// </summary>
public class RPC_VK_NOTIFY_EVENT : IRpc {
    public IRpcError error;
    public RPC_REQ_VK_NOTIFY_EVENT req = new RPC_REQ_VK_NOTIFY_EVENT();
    public RPC_RSP_VK_NOTIFY_EVENT rsp = new RPC_RSP_VK_NOTIFY_EVENT();
    
    public string CLASS_NAME() {
        return "RPC_VK_NOTIFY_EVENT";
    }
    
    public int getCode() {
        return 72;
    }
    
    public void setError(IRpcError error) {
        this.error = error;
    }
    
    public IRpcError getError() {
        return this.error;
    }
    
    public IMetaStruct getRequest() {
        return this.req;
    }
    
    public IMetaStruct getResponse() {
        return this.rsp;
    }
    
    public bool isDone() {
        return (this.error != null);
    }
    
    public bool isSuccess() {
        // Traced for an error whose isOk is false: the null test fails, isOk gives false, so this
        // returns false and isFailed returns true.
        return ((this.error == null)
                    || this.error.isOk());
    }
    
    public bool isFailed() {
        if (this.isDone()) {
            return !this.isSuccess();
        }
        return false;
    }
    
    public void reset() {
        this.error = null;
        this.req.reset();
        this.rsp.reset();
    }
}
/// <summary>
/// Carries the call coded 73, the last of the two-digit codes here.
/// </summary>
public class RPC_SAVE_GAME_TRACK : IRpc {
    public IRpcError error;
    public RPC_REQ_SAVE_GAME_TRACK req = new RPC_REQ_SAVE_GAME_TRACK();
    public RPC_RSP_SAVE_GAME_TRACK rsp = new RPC_RSP_SAVE_GAME_TRACK();
    
    public string CLASS_NAME() {
        return "RPC_SAVE_GAME_TRACK";
    }
    
    public int getCode() {
        return 73;
    }
    
    public void setError(IRpcError error) {
        this.error = error;
    }
    
    public IRpcError getError() {
        return this.error;
    }
    
    public IMetaStruct getRequest() {
        return this.req;
    }
    
    public IMetaStruct getResponse() {
        return this.rsp;
    }
    
    public bool isDone() {
        return (this.error != null);
    }
    
    public bool isSuccess() {
        return ((this.error == null)
                    || this.error.isOk());
    }
    
    public bool isFailed() {
        if (this.isDone()) {
            return !this.isSuccess();
        }
        return false;
    }
    
    /// <summary>
    /// Keeps one object reusable across calls: state returns to not done, and both payloads are
    /// cleared through their own methods.
    /// </summary>
    public void reset() {
        this.error = null;
        this.req.reset();
        this.rsp.reset();
    }
}
/// <summary>
/// Carries the call coded 100, the first of the two codes here at or above 100.
/// </summary>
public class RPC_REGISTER_IAP : IRpc {
    public IRpcError error;
    public RPC_REQ_REGISTER_IAP req = new RPC_REQ_REGISTER_IAP();
    public RPC_RSP_REGISTER_IAP rsp = new RPC_RSP_REGISTER_IAP();
    
    public string CLASS_NAME() {
        return "RPC_REGISTER_IAP";
    }
    
    public int getCode() {
        return 100;
    }
    
    public void setError(IRpcError error) {
        this.error = error;
    }
    
    public IRpcError getError() {
        return this.error;
    }
    
    public IMetaStruct getRequest() {
        return this.req;
    }
    
    public IMetaStruct getResponse() {
        return this.rsp;
    }
    
    public bool isDone() {
        return (this.error != null);
    }
    
    public bool isSuccess() {
        return ((this.error == null)
                    || this.error.isOk());
    }
    
    /// <summary>
    /// Never true before an outcome is stored, so a call still waiting on a result is not counted
    /// among failures.
    /// </summary>
    public bool isFailed() {
        if (this.isDone()) {
            return !this.isSuccess();
        }
        return false;
    }
    
    public void reset() {
        this.error = null;
        this.req.reset();
        this.rsp.reset();
    }
}
/// <summary>
/// Carries the call coded 101. Unlike the other classes in this file, it also nests an Error class
/// of constants. Its done, success and failed checks still go only through IRpcError.isOk and do
/// not read Error.OK.
/// </summary>
public class RPC_CHECK_IAP_ANDROID : IRpc {
    /// <summary>
    /// The response's error codes: OK when the store's receipt checked out.
    /// </summary>
    public static class Error { public const int OK = 0; }
    /// <summary>
    /// The same single outcome slot as the other classes. Error.OK above is a separate int constant
    /// and is not compared against this field by any method here.
    /// </summary>
    public IRpcError error;
    public RPC_REQ_CHECK_IAP_ANDROID req = new RPC_REQ_CHECK_IAP_ANDROID();
    public RPC_RSP_CHECK_IAP_ANDROID rsp = new RPC_RSP_CHECK_IAP_ANDROID();
    
    public string CLASS_NAME() {
        return "RPC_CHECK_IAP_ANDROID";
    }
    
    public int getCode() {
        // 101 follows RPC_REGISTER_IAP's 100 and is the highest code in this file.
        return 101;
    }
    
    public void setError(IRpcError error) {
        this.error = error;
    }
    
    public IRpcError getError() {
        return this.error;
    }
    
    public IMetaStruct getRequest() {
        return this.req;
    }
    
    public IMetaStruct getResponse() {
        return this.rsp;
    }
    
    public bool isDone() {
        return (this.error != null);
    }
    
    /// <summary>
    /// Success depends on the stored error's isOk, not on comparing any value with the nested
    /// Error.OK constant.
    /// </summary>
    public bool isSuccess() {
        return ((this.error == null)
                    || this.error.isOk());
    }
    
    public bool isFailed() {
        if (this.isDone()) {
            return !this.isSuccess();
        }
        return false;
    }
    
    /// <summary>
    /// Clears the outcome and both payloads as in every other class. The nested Error constants
    /// hold no state and are unaffected.
    /// </summary>
    public void reset() {
        this.error = null;
        this.req.reset();
        this.rsp.reset();
    }
}
}
