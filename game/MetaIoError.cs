namespace game
{
	/// <summary>
	/// Result of every read and write of the meta structs. The generated files name the same few
	/// outcomes differently, so each outcome carries all of its names.
	/// </summary>
	public enum MetaIoError
	{
		// Success.
		OK = 0,
		NO_ERROR = OK, None = OK, Ok = OK, NoError = OK, NONE = OK, SUCCESS = OK, eOK = OK, Success = OK,
		EC_OK = OK, IO_OK = OK, eOk = OK, kGood = OK, errNone = OK,
		// The reader found no further value: the current array (or the stream) has ended.
		EOF = 1,
		Eof = EOF, EoF = EOF, EOD = EOF, EOA = EOF, EoA = EOF, End = EOF, END_OF_DATA = EOF,
		END_OF_ARRAY = EOF, END_ARRAY = EOF, ARRAY_END = EOF, EndOfArray = EOF, EndOfStream = EOF,
		UnexpectedEndOfStream = EOF, UnexpectedEos = EOF, UnexpectedToken = EOF, EofToken = EOF,
		EofOrCorrupted = EOF, ArrayEof = EOF, NoMoreData = EOF, NO_MORE_DATA = EOF, NoMoreElements = EOF,
		eNoMore = EOF, eEndArrayReached = EOF, REACH_END = EOF, LastEntry = EOF, EC_EOF_ARRAY = EOF,
		IO_END = EOF, NOT_FOUND = EOF, NotFound = EOF, NotExists = EOF, FieldNotFound = EOF,
		ERR_NOT_FIND = EOF, ItemNotFound = EOF, KEY_NOT_FOUND = EOF, NODE_NOT_FOUND = EOF,
		IO_CHILD_MISSING = EOF, MISSING = EOF, MissingArray = EOF, NO_ITEM = EOF, NotAnEntry = EOF,
		NODE_EMPTY = EOF, E_CANNOT_FIND_FIELD = EOF, IndexOutOfRange = EOF, OUT_OF_RANGE = EOF,
		ERROR_OUT_OF_RANGE = EOF, ARRAY_NOT_ENOUGH = EOF, UNEXPECTED_ARRAY_IS_EMPTY = EOF,
		UnexpectedEndOfArray = EOF, NO_VALUE = EOF, BadFormat = EOF, NOT_MATCH = EOF,
		NoContainerOpened = EOF, ReachedEndOfContainer = EOF, FINALIZED = EOF,
		// The value in the stream is not of the kind asked for (an array, a number, a string).
		TYPE_MISMATCH = 2,
		TypeMismatch = TYPE_MISMATCH, NOT_ARRAY = TYPE_MISMATCH, NotArray = TYPE_MISMATCH,
		NO_ARRAY = TYPE_MISMATCH, READ_NOT_ARRAY = TYPE_MISMATCH, ItemIsNotArray = TYPE_MISMATCH,
		ELEMENT_NOT_ARRAY = TYPE_MISMATCH, ELEM_IS_NOT_ARRAY = TYPE_MISMATCH,
		ARRAY_EXPECTED = TYPE_MISMATCH, WRONG_TYPE = TYPE_MISMATCH, WRONG_TYPE_PARSING = TYPE_MISMATCH,
		TYPE_MISS_MATCH = TYPE_MISMATCH, kTypeMismatch = TYPE_MISMATCH, UnexpectedType = TYPE_MISMATCH,
		InvalidType = TYPE_MISMATCH, ILLEGAL_TAG = TYPE_MISMATCH, INVALID_OBJECT = TYPE_MISMATCH,
		INVALID_VALUE = TYPE_MISMATCH, UnexpectedValue = TYPE_MISMATCH, VALUE_MISMATCH = TYPE_MISMATCH,
		BadDataIn = TYPE_MISMATCH, ERR = TYPE_MISMATCH, MALFORMED = TYPE_MISMATCH,
		CORRUPTED = TYPE_MISMATCH, NULL = TYPE_MISMATCH, NullValue = TYPE_MISMATCH, Null = TYPE_MISMATCH,
		NULL_VALUE = TYPE_MISMATCH,
		// The codes a struct reports for itself after a failed read or write.
		ARRAY_INCOMPATIBLE = 3, ARRAY_TOO_LONG = 4, ArrayIsInvalid = 5, ArrayOverflow = 6,
		ArraySizeMismatch = 7, ArraySizeMismatchExpected = 8, BAD_FORMAT = 9, BAD_PROTO_VERSION = 10,
		BadArray = 11, BadStructMarshal = 12, CANT_READ = 13, COLLECTION_ELEMENT_TYPE_MISS = 14,
		Corrupted = 15, CriticalFieldNotFound = 16, DATA_ERROR = 17, DifferentValuesCount = 18,
		EC_INVALID_MAP_OR_ARRAY = 19, ELEMENT_MISSED = 20, ELEM_NOT_FOUND = 21, EO_DATA = 22,
		EO_MEMORY = 23, ERROR_ARRAY_SIZE_MISMATCH = 24, ERROR_ELEMENT_MISMATCH = 25,
		ERROR_OUT_OF_RANGE_ARRAY = 26, ERR_ARR_OUTSIDE = 27, ERR_DATA_MISMATCH = 28, ERR_FORMAT = 29,
		ERR_READ = 30, E_CANNOT_FIND_ELEMENT = 31, FAILED_READ = 32, FIELD_MISSING_ERROR = 33,
		FOUND_UNEXPECTED_FIELDS = 34, FieldsNotMatch = 35, FoundDiffType = 36, ILLEGAL_FIELD_TYPE = 37,
		INCOMPATIBLE_DATA_AND_STRUCT = 38, INCOMPATIBLE_FORMAT = 39, INCOMPLETE = 40,
		INSUFFICIENT_DATA = 41, INVALID = 42, INVALID_ARRAY = 43, INVALID_BINARY_DATA = 44,
		INVALID_MARKER = 45, IO_BAD_META = 46, IO_PARSE_ERROR = 47, IllegalFormat = 48,
		IncompatibleStructure = 49, IncompleteRead = 50, InsufficientSize = 51, InvalidData = 52,
		InvalidField = 53, InvalidFormat = 54, InvalidRootArray = 55, MissingField = 56, NESTED = 57,
		NO_DATAFIELDS = 58, NoData = 59, NotAllValuesRead = 60, NotEnoughData = 61, NotImplemented = 62,
		NullNode = 63, OBJECT_EXPECTED = 64, OBJECT_MISMATCH = 65, ObjNotFullRead = 66, ObjectEof = 67,
		READ_CLASS_ERROR = 68, READ_FIXED_ARRAY_SIZE_MISMATCH = 69, REQUIRED_FIELD_MISSING = 70,
		RESOURCE_LOADING_ERROR = 71, STRUCT_SIZE_MISMATCH = 72, STRUCT_TOO_SHORT = 73,
		StructRequired = 74, TOO_FEW_ELEMENTS = 75, TOO_FEW_FIELDS = 76,
		UNEXPECTED_ARRAY_FOR_OBJECT_IS_EMPTY = 77, UNEXPECTED_DATA = 78, UNSUPPORTED_CLASS_VERSION = 79,
		UnexpectedArray = 80, UnexpectedEOF = 81, UnexpectedEndOfFile = 82, UnexpectedEof = 83,
		UnexpectedNullValue = 84, UnexpectedStructBegin = 85, VersionConflict = 86,
		WRONG_FIELDS_COUNT = 87, WRONG_FORMAT = 88, WrongFieldsCount = 89, WrongMessageType = 90,
		WrongStructure = 91, WrongVersion = 92, eFieldMissed = 93, eNotEnoughDataToRead = 94,
		errStructSize = 95, errUnknownStructReadFields = 96, kStructTypeMismatch = 97
	}
}
