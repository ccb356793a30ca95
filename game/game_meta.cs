/*
 * Defines configuration records for special offers, their time spans and billing references, a
 * list of offer ids, and an external config bundle description. Every class implements IMetaStruct
 * with the same lifecycle: reset to defaults, copyFrom and clone for copying, and symmetric
 * write/read through IDataWriter and IDataReader. write frames the body as an array whose declared
 * length is getFieldsCount, and read opens that array and hands off to readFields. readFields
 * resets first and then consumes values in exactly the order writeFields emits them. Classes
 * deriving from ConfBase handle base fields first in every direction, and nested structs such as
 * time_span and billing items carry their own array framing.
 */
namespace game
{

/// <summary>
/// Holds two strings start_var and end_var, a format selector, and text kept either as the single
/// string _raw or as the list __raw. It serializes as five values: start_var, end_var, _raw, format
/// as an int, then __raw as a counted array.
/// </summary>
public class ConfOfferTimeSpan : IMetaStruct
{
	/// <summary>
	/// Holds the same number that CLASS_ID returns, but CLASS_ID returns its own literal and never
	/// reads this field. Assigning a new value here therefore leaves CLASS_ID() unchanged; the two
	/// agree only while both are left as written.
	/// </summary>
	public static uint STATIC_CLASS_ID = 117278469;
	public EnumOfferTimeFormat format;
	public string start_var = string.Empty;
	public string end_var = string.Empty;
	public string _raw = string.Empty;
	/// <summary>
	/// A non-empty _raw takes precedence: it is passed to MetaHelper.L_T and __raw is ignored. Only
	/// when _raw is empty is the result taken from MetaHelper.L_FromList over __raw. The setter
	/// touches _raw alone, so setting a non-empty value hides whatever __raw holds, and setting an
	/// empty string makes the list's result visible again.
	/// </summary>
	public string raw
	{
		get
		{
			if ( _raw.Length != 0 )
			{
				return MetaHelper.L_T( _raw);
			}
			return MetaHelper.L_FromList( __raw);
		}
		set
		{
			_raw = value;
		}
	}
	/// <summary>
	/// Serialized last, as its own counted array after format. reset empties it in place and only
	/// creates a new list if the field was null.
	/// </summary>
	public System.Collections.Generic.List<string> __raw = new System.Collections.Generic.List<string>();

	public ConfOfferTimeSpan()
	{
	}

	public uint CLASS_ID()
	{
		return 117278469u;
	}

	public string CLASS_NAME()
	{
		return "ConfOfferTimeSpan";
	}

	/// <summary>
	/// Sets every field back to its default, with format at RAW_STRING. copyFrom and readFields
	/// both call this before appending to __raw, so list contents never pile up across repeated
	/// copies or reads into the same instance.
	/// </summary>
	public void reset()
	{
		this.start_var = string.Empty;
		this.end_var = string.Empty;
		this._raw = string.Empty;
		this.format = EnumOfferTimeFormat.RAW_STRING;
		if ( this.__raw == null )
		{
			this.__raw = new System.Collections.Generic.List<string>();
		}
		this.__raw.Clear();
	}

	/// <summary>
	/// The explicit cast throws InvalidCastException for any other IMetaStruct type before this
	/// instance changes. A null argument passes the cast and then fails inside copyFrom, after
	/// reset has already cleared this instance.
	/// </summary>
	public virtual void copy( IMetaStruct other )
	{
		this.copyFrom( (ConfOfferTimeSpan)other);
	}

	/// <summary>
	/// Strings are assigned by reference, which is enough because strings are immutable. __raw is
	/// rebuilt element by element into this instance's own list, so the two objects never share a
	/// List. A null other.__raw simply leaves this list empty.
	/// </summary>
	public void copyFrom( ConfOfferTimeSpan other)
	{
		this.reset();
		this.start_var = other.start_var;
		this.end_var = other.end_var;
		this._raw = other._raw;
		this.format = other.format;
		for ( int _i___raw = 0; other.__raw != null && _i___raw < other.__raw.Count; ++_i___raw)
		{
			this.__raw.Add( other.__raw[_i___raw]);
		}
	}

	/// <summary>
	/// Builds a default instance and fills it through copy, so the result has its own __raw list
	/// and is independent of this one.
	/// </summary>
	public virtual IMetaStruct clone()
	{
		ConfOfferTimeSpan ret = new ConfOfferTimeSpan();
		ret.copy( this);
		return ret;
	}

	/// <summary>
	/// Opens an array sized by getFieldsCount and then writes the body. The first non-OK code is
	/// returned at once, which leaves the writer inside an unclosed array; EndArray runs only after
	/// every field succeeded.
	/// </summary>
	public virtual MetaIoError write( IDataWriter writer)
	{
		MetaIoError err = writer.BeginArray( this.getFieldsCount());
		if ( err != MetaIoError.IO_OK )
		{
			return err;
		}
		err = this.writeFields( writer);
		if ( err != MetaIoError.IO_OK )
		{
			return err;
		}
		return writer.EndArray();
	}

	/// <summary>
	/// The order here defines the serialized layout and has to match readFields step for step;
	/// reordering either side shifts every later value.
	/// </summary>
	public virtual MetaIoError writeFields( IDataWriter writer)
	{
		MetaIoError err = MetaIoError.IO_OK;
		if ( ( err = writer.WriteString( this.start_var)) != MetaIoError.IO_OK )
		{
			return err;
		}
		if ( ( err = writer.WriteString( this.end_var)) != MetaIoError.IO_OK )
		{
			return err;
		}
		if ( ( err = writer.WriteString( this._raw)) != MetaIoError.IO_OK )
		{
			return err;
		}
		// The enum goes out as its underlying integer, so readFields must read an I32 at the same
		// position.
		if ( ( err = writer.WriteI32( (int)this.format)) != MetaIoError.IO_OK )
		{
			return err;
		}
		// A null list is written as an empty array with count 0 and no elements, so a reader
		// always finds the array header at this position.
		if ( ( err = writer.BeginArray( this.__raw != null ? this.__raw.Count : 0)) != MetaIoError.IO_OK )
		{
			return err;
		}
		for ( int _i___raw = 0; this.__raw != null && _i___raw < this.__raw.Count; ++_i___raw)
		{
			if ( ( err = writer.WriteString( this.__raw[_i___raw])) != MetaIoError.IO_OK )
			{
				return err;
			}
		}
		if ( ( err = writer.EndArray()) != MetaIoError.IO_OK )
		{
			return err;
		}
		return err;
	}

	/// <summary>
	/// An IO_END at the opening BeginArray means the struct is absent where one is required, so it
	/// is turned into IO_BAD_META. Every other code, including failures from readFields or the
	/// closing EndArray, is returned unchanged.
	/// </summary>
	public virtual MetaIoError read( IDataReader reader)
	{
		MetaIoError err = MetaIoError.IO_OK;
		err = reader.BeginArray();
		if ( err != MetaIoError.IO_OK )
		{
			if ( err == MetaIoError.IO_END )
			{
				return MetaIoError.IO_BAD_META;
			}
			return err;
		}
		err = this.readFields( reader);
		if ( err != MetaIoError.IO_OK )
		{
			return err;
		}
		err = reader.EndArray();
		if ( err != MetaIoError.IO_OK )
		{
			return err;
		}
		return err;
	}

	public virtual MetaIoError readFields( IDataReader reader)
	{
		MetaIoError err = MetaIoError.IO_OK;
		// Reset runs first so the read starts from defaults. If a later field fails, the fields
		// read before it keep their new values and the rest stay at their defaults.
		this.reset();
		if ( ( err = reader.ReadString( ref this.start_var)) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfOfferTimeSpan.start_var', " + err);
			return err;
		}
		if ( ( err = reader.ReadString( ref this.end_var)) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfOfferTimeSpan.end_var', " + err);
			return err;
		}
		if ( ( err = reader.ReadString( ref this._raw)) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfOfferTimeSpan._raw', " + err);
			return err;
		}
		int format_val = 0;
		if ( ( err = reader.ReadI32( ref format_val)) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfOfferTimeSpan.format', " + err);
			return err;
		}
		// The cast keeps whatever integer was stored, including one that matches no named member
		// of EnumOfferTimeFormat.
		this.format = (EnumOfferTimeFormat)format_val;
		if ( ( err = reader.BeginArray()) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfOfferTimeSpan.__raw.BeginArray', " + err);
			return err;
		}
		int _container___raw_size = 0;
		// Unlike the field reads, a failure here returns without logging.
		err = reader.GetArraySize( ref _container___raw_size);
		if ( err != MetaIoError.IO_OK )
		{
			return err;
		}
		// Capacity only grows, never shrinks. Since reset has just emptied the list, pre-sizing
		// lets the Adds below run without repeated reallocation. A size of zero or less leaves
		// capacity untouched.
		if ( this.__raw.Capacity < _container___raw_size )
		{
			this.__raw.Capacity = _container___raw_size;
		}
		// Counts the size down instead of indexing. For a size of 3 the body runs with 3, 2 and 1,
		// appending three strings in stream order; a size of 0 skips the loop entirely.
		for ( ; _container___raw_size > 0; --_container___raw_size)
		{
			string _item___raw = string.Empty;
			if ( ( err = reader.ReadString( ref _item___raw)) != MetaIoError.IO_OK )
			{
				MetaHelper.LogError( "Failed read 'ConfOfferTimeSpan.__raw.[]', " + err);
				return err;
			}
			this.__raw.Add( _item___raw);
		}
		if ( ( err = reader.EndArray()) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfOfferTimeSpan.__raw.EndArray', " + err);
			return err;
		}
		return err;
	}

	/// <summary>
	/// write uses this as the array length, so it has to equal the five top-level values
	/// writeFields emits; the __raw list counts as one.
	/// </summary>
	public virtual int getFieldsCount()
	{
		return 5;
	}
}

/// <summary>
/// A reference made of a group_id string and a uint index. Although index is declared first, both
/// serialization methods handle group_id first.
/// </summary>
public class ConfBillingItemRef : IMetaStruct
{
	public static uint STATIC_CLASS_ID = 217579476;
	public uint index;
	public string group_id = string.Empty;

	public ConfBillingItemRef()
	{
	}

	public uint CLASS_ID()
	{
		return 217579476u;
	}

	public string CLASS_NAME()
	{
		return "ConfBillingItemRef";
	}

	/// <summary>
	/// Both fields are value-like, so copyFrom and readFields overwrite everything this method
	/// sets.
	/// </summary>
	public void reset()
	{
		this.group_id = string.Empty;
		this.index = 0u;
	}

	public virtual void copy( IMetaStruct other )
	{
		this.copyFrom( (ConfBillingItemRef)other);
	}

	public void copyFrom( ConfBillingItemRef other)
	{
		this.reset();
		this.group_id = other.group_id;
		this.index = other.index;
	}

	public virtual IMetaStruct clone()
	{
		ConfBillingItemRef ret = new ConfBillingItemRef();
		ret.copy( this);
		return ret;
	}

	public virtual MetaIoError write( IDataWriter writer)
	{
		MetaIoError err = writer.BeginArray( this.getFieldsCount());
		if ( err != MetaIoError.IO_OK )
		{
			return err;
		}
		err = this.writeFields( writer);
		if ( err != MetaIoError.IO_OK )
		{
			return err;
		}
		return writer.EndArray();
	}

	/// <summary>
	/// group_id is written before index; readFields reads them in the same order.
	/// </summary>
	public virtual MetaIoError writeFields( IDataWriter writer)
	{
		MetaIoError err = MetaIoError.IO_OK;
		if ( ( err = writer.WriteString( this.group_id)) != MetaIoError.IO_OK )
		{
			return err;
		}
		if ( ( err = writer.WriteU32( this.index)) != MetaIoError.IO_OK )
		{
			return err;
		}
		return err;
	}

	public virtual MetaIoError read( IDataReader reader)
	{
		MetaIoError err = MetaIoError.IO_OK;
		err = reader.BeginArray();
		if ( err != MetaIoError.IO_OK )
		{
			if ( err == MetaIoError.IO_END )
			{
				return MetaIoError.IO_BAD_META;
			}
			return err;
		}
		err = this.readFields( reader);
		if ( err != MetaIoError.IO_OK )
		{
			return err;
		}
		err = reader.EndArray();
		if ( err != MetaIoError.IO_OK )
		{
			return err;
		}
		return err;
	}

	public virtual MetaIoError readFields( IDataReader reader)
	{
		MetaIoError err = MetaIoError.IO_OK;
		this.reset();
		if ( ( err = reader.ReadString( ref this.group_id)) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfBillingItemRef.group_id', " + err);
			return err;
		}
		if ( ( err = reader.ReadU32( ref this.index)) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfBillingItemRef.index', " + err);
			return err;
		}
		return err;
	}

	/// <summary>
	/// Matches the two values writeFields emits.
	/// </summary>
	public virtual int getFieldsCount()
	{
		return 2;
	}
}

/// <summary>
/// Offer record: display strings, three texts with a string-or-list pair each, priority and tag, a
/// nested time span, a list of billing references, and a ConfScript. Serialization starts with the
/// ConfBase fields, then the 14 fields written here.
/// </summary>
public class ConfSpecialOffer : ConfBase, IMetaStruct
{
	public static uint STATIC_CLASS_ID = 6984852;
	public string info_panel = string.Empty;
	public string icon_sprite = string.Empty;
	public string icon_atlas = string.Empty;
	public string _extra_info = string.Empty;
	/// <summary>
	/// Same precedence as the other text pairs: a non-empty _extra_info goes through
	/// MetaHelper.L_T; otherwise MetaHelper.L_FromList builds the result from __extra_info.
	/// </summary>
	public string extra_info
	{
		get
		{
			if ( _extra_info.Length != 0 )
			{
				return MetaHelper.L_T( _extra_info);
			}
			return MetaHelper.L_FromList( __extra_info);
		}
		set
		{
			_extra_info = value;
		}
	}
	public string _description = string.Empty;
	/// <summary>
	/// Follows the same rule with _description and __description; the setter changes only
	/// _description.
	/// </summary>
	public string description
	{
		get
		{
			if ( _description.Length != 0 )
			{
				return MetaHelper.L_T( _description);
			}
			return MetaHelper.L_FromList( __description);
		}
		set
		{
			_description = value;
		}
	}
	public string _title = string.Empty;
	/// <summary>
	/// Follows the same rule with _title and __title; assigning an empty string makes the list's
	/// result visible again.
	/// </summary>
	public string title
	{
		get
		{
			if ( _title.Length != 0 )
			{
				return MetaHelper.L_T( _title);
			}
			return MetaHelper.L_FromList( __title);
		}
		set
		{
			_title = value;
		}
	}
	public int priority;
	/// <summary>
	/// Nested struct serialized through its own write and read, so it appears as an inner array of
	/// five values, not as loose fields.
	/// </summary>
	public ConfOfferTimeSpan time_span = new ConfOfferTimeSpan();
	/// <summary>
	/// Each element is written and read as its own framed ConfBillingItemRef inside one counted
	/// outer array.
	/// </summary>
	public System.Collections.Generic.List<ConfBillingItemRef> related_billing_items = new System.Collections.Generic.List<ConfBillingItemRef>();
	public ConfScript script = new ConfScript();
	public int tag;
	public System.Collections.Generic.List<string> __title = new System.Collections.Generic.List<string>();
	public System.Collections.Generic.List<string> __description = new System.Collections.Generic.List<string>();
	public System.Collections.Generic.List<string> __extra_info = new System.Collections.Generic.List<string>();

	public ConfSpecialOffer()
	{
	}

	/// <summary>
	/// Declared with new, so it hides the ConfBase method instead of overriding it. A call through
	/// a ConfBase-typed reference runs the base version.
	/// </summary>
	public new uint CLASS_ID()
	{
		return 6984852u;
	}

	public string CLASS_NAME()
	{
		return "ConfSpecialOffer";
	}

	/// <summary>
	/// Also declared with new: calling reset through a ConfBase-typed reference clears only the
	/// base part. Base state is reset first, then each owned list and nested struct is emptied in
	/// place.
	/// </summary>
	public new void reset()
	{
		base.reset();
		this._title = string.Empty;
		this._description = string.Empty;
		this._extra_info = string.Empty;
		this.icon_atlas = string.Empty;
		this.icon_sprite = string.Empty;
		this.info_panel = string.Empty;
		this.priority = 0;
		if ( this.time_span == null )
		{
			this.time_span = new ConfOfferTimeSpan();
		}
		this.time_span.reset();
		if ( this.related_billing_items == null )
		{
			this.related_billing_items = new System.Collections.Generic.List<ConfBillingItemRef>();
		}
		this.related_billing_items.Clear();
		this.script.reset();
		this.tag = 0;
		if ( this.__title == null )
		{
			this.__title = new System.Collections.Generic.List<string>();
		}
		this.__title.Clear();
		if ( this.__description == null )
		{
			this.__description = new System.Collections.Generic.List<string>();
		}
		this.__description.Clear();
		if ( this.__extra_info == null )
		{
			this.__extra_info = new System.Collections.Generic.List<string>();
		}
		this.__extra_info.Clear();
	}

	public override void copy( IMetaStruct other )
	{
		this.copyFrom( (ConfSpecialOffer)other);
	}

	/// <summary>
	/// reset clears the whole object, including the base part, before base.copyFrom restores the
	/// base fields. The remaining fields are then copied, with nested structs copied through their
	/// own copyFrom.
	/// </summary>
	public void copyFrom( ConfSpecialOffer other)
	{
		this.reset();
		base.copyFrom( (ConfBase)other);
		this._title = other._title;
		this._description = other._description;
		this._extra_info = other._extra_info;
		this.icon_atlas = other.icon_atlas;
		this.icon_sprite = other.icon_sprite;
		this.info_panel = other.info_panel;
		this.priority = other.priority;
		this.time_span.copyFrom( other.time_span);
		// A fresh ConfBillingItemRef is made for each element, so editing the copy's references
		// never changes the source's.
		for ( int _i_related_billing_items = 0; other.related_billing_items != null && _i_related_billing_items < other.related_billing_items.Count; ++_i_related_billing_items)
		{
			ConfBillingItemRef _item_related_billing_items = new ConfBillingItemRef();
			_item_related_billing_items.copyFrom( other.related_billing_items[_i_related_billing_items]);
			this.related_billing_items.Add( _item_related_billing_items);
		}
		this.script.copyFrom( other.script);
		this.tag = other.tag;
		for ( int _i___title = 0; other.__title != null && _i___title < other.__title.Count; ++_i___title)
		{
			this.__title.Add( other.__title[_i___title]);
		}
		for ( int _i___description = 0; other.__description != null && _i___description < other.__description.Count; ++_i___description)
		{
			this.__description.Add( other.__description[_i___description]);
		}
		for ( int _i___extra_info = 0; other.__extra_info != null && _i___extra_info < other.__extra_info.Count; ++_i___extra_info)
		{
			this.__extra_info.Add( other.__extra_info[_i___extra_info]);
		}
	}

	/// <summary>
	/// The cast to IMetaStruct does not change which method runs: copy is virtual, so
	/// ConfSpecialOffer.copy handles it either way.
	/// </summary>
	public override IMetaStruct clone()
	{
		ConfSpecialOffer ret = new ConfSpecialOffer();
		ret.copy( (IMetaStruct)this);
		return ret;
	}

	public override MetaIoError write( IDataWriter writer)
	{
		MetaIoError err = writer.BeginArray( this.getFieldsCount());
		if ( err != MetaIoError.IO_OK )
		{
			return err;
		}
		err = this.writeFields( writer);
		if ( err != MetaIoError.IO_OK )
		{
			return err;
		}
		return writer.EndArray();
	}

	public override MetaIoError writeFields( IDataWriter writer)
	{
		MetaIoError err = MetaIoError.IO_OK;
		// Base fields come first; readFields calls base.readFields at the same point, and a base
		// failure is returned as is.
		if ( ( err = base.writeFields( writer)) != MetaIoError.IO_OK )
		{
			return err;
		}
		if ( ( err = writer.WriteString( this._title)) != MetaIoError.IO_OK )
		{
			return err;
		}
		if ( ( err = writer.WriteString( this._description)) != MetaIoError.IO_OK )
		{
			return err;
		}
		if ( ( err = writer.WriteString( this._extra_info)) != MetaIoError.IO_OK )
		{
			return err;
		}
		if ( ( err = writer.WriteString( this.icon_atlas)) != MetaIoError.IO_OK )
		{
			return err;
		}
		if ( ( err = writer.WriteString( this.icon_sprite)) != MetaIoError.IO_OK )
		{
			return err;
		}
		if ( ( err = writer.WriteString( this.info_panel)) != MetaIoError.IO_OK )
		{
			return err;
		}
		if ( ( err = writer.WriteI32( this.priority)) != MetaIoError.IO_OK )
		{
			return err;
		}
		// Emits its own array header sized by its getFieldsCount, then its five values, nested
		// inside this struct's array.
		if ( ( err = this.time_span.write( writer)) != MetaIoError.IO_OK )
		{
			return err;
		}
		// Writes the element count, then each element framed by its own write; a null list becomes
		// an empty array.
		if ( ( err = writer.BeginArray( this.related_billing_items != null ? this.related_billing_items.Count : 0)) != MetaIoError.IO_OK )
		{
			return err;
		}
		for ( int _i_related_billing_items = 0; this.related_billing_items != null && _i_related_billing_items < this.related_billing_items.Count; ++_i_related_billing_items)
		{
			if ( ( err = this.related_billing_items[_i_related_billing_items].write( writer)) != MetaIoError.IO_OK )
			{
				return err;
			}
		}
		if ( ( err = writer.EndArray()) != MetaIoError.IO_OK )
		{
			return err;
		}
		if ( ( err = this.script.write( writer)) != MetaIoError.IO_OK )
		{
			return err;
		}
		if ( ( err = writer.WriteI32( this.tag)) != MetaIoError.IO_OK )
		{
			return err;
		}
		// The three text lists follow tag in the order title, description, extra_info, each as a
		// counted array of strings; readFields reads them back in that order.
		if ( ( err = writer.BeginArray( this.__title != null ? this.__title.Count : 0)) != MetaIoError.IO_OK )
		{
			return err;
		}
		for ( int _i___title = 0; this.__title != null && _i___title < this.__title.Count; ++_i___title)
		{
			if ( ( err = writer.WriteString( this.__title[_i___title])) != MetaIoError.IO_OK )
			{
				return err;
			}
		}
		if ( ( err = writer.EndArray()) != MetaIoError.IO_OK )
		{
			return err;
		}
		if ( ( err = writer.BeginArray( this.__description != null ? this.__description.Count : 0)) != MetaIoError.IO_OK )
		{
			return err;
		}
		for ( int _i___description = 0; this.__description != null && _i___description < this.__description.Count; ++_i___description)
		{
			if ( ( err = writer.WriteString( this.__description[_i___description])) != MetaIoError.IO_OK )
			{
				return err;
			}
		}
		if ( ( err = writer.EndArray()) != MetaIoError.IO_OK )
		{
			return err;
		}
		if ( ( err = writer.BeginArray( this.__extra_info != null ? this.__extra_info.Count : 0)) != MetaIoError.IO_OK )
		{
			return err;
		}
		for ( int _i___extra_info = 0; this.__extra_info != null && _i___extra_info < this.__extra_info.Count; ++_i___extra_info)
		{
			if ( ( err = writer.WriteString( this.__extra_info[_i___extra_info])) != MetaIoError.IO_OK )
			{
				return err;
			}
		}
		if ( ( err = writer.EndArray()) != MetaIoError.IO_OK )
		{
			return err;
		}
		return err;
	}

	public override MetaIoError read( IDataReader reader)
	{
		MetaIoError err = MetaIoError.IO_OK;
		err = reader.BeginArray();
		if ( err != MetaIoError.IO_OK )
		{
			if ( err == MetaIoError.IO_END )
			{
				return MetaIoError.IO_BAD_META;
			}
			return err;
		}
		err = this.readFields( reader);
		if ( err != MetaIoError.IO_OK )
		{
			return err;
		}
		err = reader.EndArray();
		if ( err != MetaIoError.IO_OK )
		{
			return err;
		}
		return err;
	}

	public override MetaIoError readFields( IDataReader reader)
	{
		MetaIoError err = MetaIoError.IO_OK;
		// Clears everything first, then reads the base fields. On a failure the fields already
		// read keep their values and the rest stay at their defaults.
		this.reset();
		if ( ( err = base.readFields( reader)) != MetaIoError.IO_OK )
		{
			return err;
		}
		if ( ( err = reader.ReadString( ref this._title)) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfSpecialOffer._title', " + err);
			return err;
		}
		if ( ( err = reader.ReadString( ref this._description)) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfSpecialOffer._description', " + err);
			return err;
		}
		if ( ( err = reader.ReadString( ref this._extra_info)) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfSpecialOffer._extra_info', " + err);
			return err;
		}
		if ( ( err = reader.ReadString( ref this.icon_atlas)) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfSpecialOffer.icon_atlas', " + err);
			return err;
		}
		if ( ( err = reader.ReadString( ref this.icon_sprite)) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfSpecialOffer.icon_sprite', " + err);
			return err;
		}
		if ( ( err = reader.ReadString( ref this.info_panel)) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfSpecialOffer.info_panel', " + err);
			return err;
		}
		if ( ( err = reader.ReadI32( ref this.priority)) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfSpecialOffer.priority', " + err);
			return err;
		}
		// Goes through time_span.read, so a missing inner array header comes back as IO_BAD_META,
		// not IO_END.
		if ( ( err = this.time_span.read( reader)) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfSpecialOffer.time_span', " + err);
			return err;
		}
		if ( ( err = reader.BeginArray()) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfSpecialOffer.related_billing_items.BeginArray', " + err);
			return err;
		}
		int _container_related_billing_items_size = 0;
		err = reader.GetArraySize( ref _container_related_billing_items_size);
		if ( err != MetaIoError.IO_OK )
		{
			return err;
		}
		// Grows capacity to the announced element count; reset has already emptied the list.
		if ( this.related_billing_items.Capacity < _container_related_billing_items_size )
		{
			this.related_billing_items.Capacity = _container_related_billing_items_size;
		}
		for ( ; _container_related_billing_items_size > 0; --_container_related_billing_items_size)
		{
			// Each element gets a new instance read through its own read, which expects an inner
			// array header for every item.
			ConfBillingItemRef _item_related_billing_items = new ConfBillingItemRef();
			if ( ( err = _item_related_billing_items.read( reader)) != MetaIoError.IO_OK )
			{
				MetaHelper.LogError( "Failed read 'ConfSpecialOffer.related_billing_items.[]', " + err);
				return err;
			}
			this.related_billing_items.Add( _item_related_billing_items);
		}
		if ( ( err = reader.EndArray()) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfSpecialOffer.related_billing_items.EndArray', " + err);
			return err;
		}
		if ( ( err = this.script.read( reader)) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfSpecialOffer.script', " + err);
			return err;
		}
		if ( ( err = reader.ReadI32( ref this.tag)) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfSpecialOffer.tag', " + err);
			return err;
		}
		if ( ( err = reader.BeginArray()) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfSpecialOffer.__title.BeginArray', " + err);
			return err;
		}
		int _container___title_size = 0;
		err = reader.GetArraySize( ref _container___title_size);
		if ( err != MetaIoError.IO_OK )
		{
			return err;
		}
		if ( this.__title.Capacity < _container___title_size )
		{
			this.__title.Capacity = _container___title_size;
		}
		for ( ; _container___title_size > 0; --_container___title_size)
		{
			string _item___title = string.Empty;
			if ( ( err = reader.ReadString( ref _item___title)) != MetaIoError.IO_OK )
			{
				MetaHelper.LogError( "Failed read 'ConfSpecialOffer.__title.[]', " + err);
				return err;
			}
			this.__title.Add( _item___title);
		}
		if ( ( err = reader.EndArray()) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfSpecialOffer.__title.EndArray', " + err);
			return err;
		}
		if ( ( err = reader.BeginArray()) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfSpecialOffer.__description.BeginArray', " + err);
			return err;
		}
		int _container___description_size = 0;
		err = reader.GetArraySize( ref _container___description_size);
		if ( err != MetaIoError.IO_OK )
		{
			return err;
		}
		if ( this.__description.Capacity < _container___description_size )
		{
			this.__description.Capacity = _container___description_size;
		}
		for ( ; _container___description_size > 0; --_container___description_size)
		{
			string _item___description = string.Empty;
			if ( ( err = reader.ReadString( ref _item___description)) != MetaIoError.IO_OK )
			{
				MetaHelper.LogError( "Failed read 'ConfSpecialOffer.__description.[]', " + err);
				return err;
			}
			this.__description.Add( _item___description);
		}
		if ( ( err = reader.EndArray()) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfSpecialOffer.__description.EndArray', " + err);
			return err;
		}
		if ( ( err = reader.BeginArray()) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfSpecialOffer.__extra_info.BeginArray', " + err);
			return err;
		}
		int _container___extra_info_size = 0;
		err = reader.GetArraySize( ref _container___extra_info_size);
		if ( err != MetaIoError.IO_OK )
		{
			return err;
		}
		if ( this.__extra_info.Capacity < _container___extra_info_size )
		{
			this.__extra_info.Capacity = _container___extra_info_size;
		}
		for ( ; _container___extra_info_size > 0; --_container___extra_info_size)
		{
			string _item___extra_info = string.Empty;
			if ( ( err = reader.ReadString( ref _item___extra_info)) != MetaIoError.IO_OK )
			{
				MetaHelper.LogError( "Failed read 'ConfSpecialOffer.__extra_info.[]', " + err);
				return err;
			}
			this.__extra_info.Add( _item___extra_info);
		}
		if ( ( err = reader.EndArray()) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfSpecialOffer.__extra_info.EndArray', " + err);
			return err;
		}
		return err;
	}

	/// <summary>
	/// Equals the ConfBase fields plus the 14 values writeFields adds here. The lists, time_span
	/// and script each count as one.
	/// </summary>
	public override int getFieldsCount()
	{
		return 16;
	}
}

/// <summary>
/// Holds a list of uint values in auto_register after the ConfBase fields.
/// </summary>
public class ConfSpecialOffers : ConfBase, IMetaStruct
{
	public static uint STATIC_CLASS_ID = 204272322;
	public System.Collections.Generic.List<uint> auto_register = new System.Collections.Generic.List<uint>();

	public ConfSpecialOffers()
	{
	}

	public new uint CLASS_ID()
	{
		return 204272322u;
	}

	public string CLASS_NAME()
	{
		return "ConfSpecialOffers";
	}

	/// <summary>
	/// Hidden with new like the other resets; the list is emptied in place and only recreated when
	/// null.
	/// </summary>
	public new void reset()
	{
		base.reset();
		if ( this.auto_register == null )
		{
			this.auto_register = new System.Collections.Generic.List<uint>();
		}
		this.auto_register.Clear();
	}

	public override void copy( IMetaStruct other )
	{
		this.copyFrom( (ConfSpecialOffers)other);
	}

	public void copyFrom( ConfSpecialOffers other)
	{
		this.reset();
		base.copyFrom( (ConfBase)other);
		// Copies each uint into this instance's own list; a null source list leaves it empty.
		for ( int _i_auto_register = 0; other.auto_register != null && _i_auto_register < other.auto_register.Count; ++_i_auto_register)
		{
			this.auto_register.Add( other.auto_register[_i_auto_register]);
		}
	}

	public override IMetaStruct clone()
	{
		ConfSpecialOffers ret = new ConfSpecialOffers();
		ret.copy( (IMetaStruct)this);
		return ret;
	}

	public override MetaIoError write( IDataWriter writer)
	{
		MetaIoError err = writer.BeginArray( this.getFieldsCount());
		if ( err != MetaIoError.IO_OK )
		{
			return err;
		}
		err = this.writeFields( writer);
		if ( err != MetaIoError.IO_OK )
		{
			return err;
		}
		return writer.EndArray();
	}

	public override MetaIoError writeFields( IDataWriter writer)
	{
		MetaIoError err = MetaIoError.IO_OK;
		if ( ( err = base.writeFields( writer)) != MetaIoError.IO_OK )
		{
			return err;
		}
		// A null list is written as an empty array, so the array header is always present.
		if ( ( err = writer.BeginArray( this.auto_register != null ? this.auto_register.Count : 0)) != MetaIoError.IO_OK )
		{
			return err;
		}
		for ( int _i_auto_register = 0; this.auto_register != null && _i_auto_register < this.auto_register.Count; ++_i_auto_register)
		{
			if ( ( err = writer.WriteU32( this.auto_register[_i_auto_register])) != MetaIoError.IO_OK )
			{
				return err;
			}
		}
		if ( ( err = writer.EndArray()) != MetaIoError.IO_OK )
		{
			return err;
		}
		return err;
	}

	public override MetaIoError read( IDataReader reader)
	{
		MetaIoError err = MetaIoError.IO_OK;
		err = reader.BeginArray();
		if ( err != MetaIoError.IO_OK )
		{
			if ( err == MetaIoError.IO_END )
			{
				return MetaIoError.IO_BAD_META;
			}
			return err;
		}
		err = this.readFields( reader);
		if ( err != MetaIoError.IO_OK )
		{
			return err;
		}
		err = reader.EndArray();
		if ( err != MetaIoError.IO_OK )
		{
			return err;
		}
		return err;
	}

	public override MetaIoError readFields( IDataReader reader)
	{
		MetaIoError err = MetaIoError.IO_OK;
		this.reset();
		if ( ( err = base.readFields( reader)) != MetaIoError.IO_OK )
		{
			return err;
		}
		if ( ( err = reader.BeginArray()) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfSpecialOffers.auto_register.BeginArray', " + err);
			return err;
		}
		int _container_auto_register_size = 0;
		err = reader.GetArraySize( ref _container_auto_register_size);
		if ( err != MetaIoError.IO_OK )
		{
			return err;
		}
		// Capacity only grows here; for a count of 4 the loop below appends four uints in stream
		// order.
		if ( this.auto_register.Capacity < _container_auto_register_size )
		{
			this.auto_register.Capacity = _container_auto_register_size;
		}
		for ( ; _container_auto_register_size > 0; --_container_auto_register_size)
		{
			uint _item_auto_register = 0u;
			if ( ( err = reader.ReadU32( ref _item_auto_register)) != MetaIoError.IO_OK )
			{
				MetaHelper.LogError( "Failed read 'ConfSpecialOffers.auto_register.[]', " + err);
				return err;
			}
			this.auto_register.Add( _item_auto_register);
		}
		if ( ( err = reader.EndArray()) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfSpecialOffers.auto_register.EndArray', " + err);
			return err;
		}
		return err;
	}

	/// <summary>
	/// Equals the ConfBase fields plus the single auto_register array.
	/// </summary>
	public override int getFieldsCount()
	{
		return 3;
	}
}

/// <summary>
/// Bundle description: two uint values use_lz4 and checksum and two ObscuredFloat values
/// required_client_ver and max_client_ver, after the ConfBase fields. max_client_ver is the only
/// field whose absence is tolerated on read.
/// </summary>
public class ConfExternalConfigBundleInfo : ConfBase, IMetaStruct
{
	public static uint STATIC_CLASS_ID = 257901048;
	public uint use_lz4;
	public uint checksum;
	/// <summary>
	/// Stored as ObscuredFloat and converted to and from plain float at the serialization boundary;
	/// starts at 0.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat required_client_ver = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0.0f;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat max_client_ver = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0.0f;

	public ConfExternalConfigBundleInfo()
	{
	}

	public new uint CLASS_ID()
	{
		return 257901048u;
	}

	public string CLASS_NAME()
	{
		return "ConfExternalConfigBundleInfo";
	}

	/// <summary>
	/// Hidden with new; resets base state, then sets both uints and both versions back to 0.
	/// </summary>
	public new void reset()
	{
		base.reset();
		this.use_lz4 = 0u;
		this.checksum = 0u;
		this.required_client_ver = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
		this.max_client_ver = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
	}

	public override void copy( IMetaStruct other )
	{
		this.copyFrom( (ConfExternalConfigBundleInfo)other);
	}

	/// <summary>
	/// All four own fields are values, so plain assignment after base.copyFrom is a complete copy.
	/// </summary>
	public void copyFrom( ConfExternalConfigBundleInfo other)
	{
		this.reset();
		base.copyFrom( (ConfBase)other);
		this.use_lz4 = other.use_lz4;
		this.checksum = other.checksum;
		this.required_client_ver = other.required_client_ver;
		this.max_client_ver = other.max_client_ver;
	}

	public override IMetaStruct clone()
	{
		ConfExternalConfigBundleInfo ret = new ConfExternalConfigBundleInfo();
		ret.copy( (IMetaStruct)this);
		return ret;
	}

	public override MetaIoError write( IDataWriter writer)
	{
		MetaIoError err = writer.BeginArray( this.getFieldsCount());
		if ( err != MetaIoError.IO_OK )
		{
			return err;
		}
		err = this.writeFields( writer);
		if ( err != MetaIoError.IO_OK )
		{
			return err;
		}
		return writer.EndArray();
	}

	public override MetaIoError writeFields( IDataWriter writer)
	{
		MetaIoError err = MetaIoError.IO_OK;
		if ( ( err = base.writeFields( writer)) != MetaIoError.IO_OK )
		{
			return err;
		}
		if ( ( err = writer.WriteU32( this.use_lz4)) != MetaIoError.IO_OK )
		{
			return err;
		}
		if ( ( err = writer.WriteU32( this.checksum)) != MetaIoError.IO_OK )
		{
			return err;
		}
		// WriteFloat receives the ObscuredFloat converted to float, so the stream holds an
		// ordinary float.
		if ( ( err = writer.WriteFloat( this.required_client_ver)) != MetaIoError.IO_OK )
		{
			return err;
		}
		if ( ( err = writer.WriteFloat( this.max_client_ver)) != MetaIoError.IO_OK )
		{
			return err;
		}
		return err;
	}

	public override MetaIoError read( IDataReader reader)
	{
		MetaIoError err = MetaIoError.IO_OK;
		err = reader.BeginArray();
		if ( err != MetaIoError.IO_OK )
		{
			if ( err == MetaIoError.IO_END )
			{
				return MetaIoError.IO_BAD_META;
			}
			return err;
		}
		err = this.readFields( reader);
		if ( err != MetaIoError.IO_OK )
		{
			return err;
		}
		err = reader.EndArray();
		if ( err != MetaIoError.IO_OK )
		{
			return err;
		}
		return err;
	}

	public override MetaIoError readFields( IDataReader reader)
	{
		MetaIoError err = MetaIoError.IO_OK;
		this.reset();
		if ( ( err = base.readFields( reader)) != MetaIoError.IO_OK )
		{
			return err;
		}
		if ( ( err = reader.ReadU32( ref this.use_lz4)) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfExternalConfigBundleInfo.use_lz4', " + err);
			return err;
		}
		if ( ( err = reader.ReadU32( ref this.checksum)) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfExternalConfigBundleInfo.checksum', " + err);
			return err;
		}
		// Read into a plain float local because ReadFloat takes ref float and the field is
		// ObscuredFloat. The value is converted when assigned afterwards.
		float required_client_ver_val = 0f;
		if ( ( err = reader.ReadFloat( ref required_client_ver_val)) != MetaIoError.IO_OK )
		{
			MetaHelper.LogError( "Failed read 'ConfExternalConfigBundleInfo.required_client_ver', " + err);
			return err;
		}
		this.required_client_ver = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)required_client_ver_val;
		float max_client_ver_val = 0f;
		// max_client_ver is optional: an IO_END here logs a warning and returns IO_OK with the
		// field still 0 from reset. Data that ends right after required_client_ver therefore reads
		// successfully, and read then closes the array. Any other error is logged and returned.
		if ( ( err = reader.ReadFloat( ref max_client_ver_val)) != MetaIoError.IO_OK )
		{
			if ( err == MetaIoError.IO_END )
			{
				MetaHelper.LogWarn( "Missing optional field'ConfExternalConfigBundleInfo.max_client_ver'");
				return MetaIoError.IO_OK;
			}
			MetaHelper.LogError( "Failed read 'ConfExternalConfigBundleInfo.max_client_ver', " + err);
			return err;
		}
		this.max_client_ver = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)max_client_ver_val;
		return err;
	}

	/// <summary>
	/// Equals the ConfBase fields plus the four values written here. A stream may omit the last
	/// one, as readFields allows.
	/// </summary>
	public override int getFieldsCount()
	{
		return 6;
	}
}
}
