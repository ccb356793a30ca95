/*
 * Adds an ordered list of child ScriptBase nodes to the ScriptBase fields, with deep copying and
 * array-based reading and writing. writeFields puts the base fields first and then a nested array
 * of children, each written by MetaHelper.writeGeneric. readFields clears the object and reads
 * back in that same order, and write and read wrap it in one outer array.
 */
using System.Collections.Generic;

namespace game
{
	public class ScriptComposite : ScriptBase, IMetaStruct
	{
		/// <summary>
		/// After copyFrom the list holds clones, not the source's own child objects.
		/// </summary>
		public List< ScriptBase> children = new List< ScriptBase>();
		public ScriptComposite()
		{
		}
		public static uint STATIC_CLASS_ID = 178934860;
		public uint CLASS_ID()
		{
			return 178934860;
		}
		
		public string CLASS_NAME()
		{
			return "ScriptComposite";
		}
		
		//methods
		public void reset()
		{
			base.reset();
			// The field is public and may be set to null; this leaves an empty list either way.
			if (children == null)
				children = new List< ScriptBase>();
			children.Clear();
		}
		override public void copy(IMetaStruct other)
		{
			copyFrom((ScriptComposite)other);
		}
		public void copyFrom(ScriptComposite other)
		{
			reset();
			base.copyFrom(other);
			// A null source list copies as empty.
			for (int i = 0; other.children != null && i < other.children.Count; ++i)
			{
				ScriptBase b = (ScriptBase)((other.children[i])).clone();
				children.Add(b);
			}
		}
		override public IMetaStruct clone()
		{
			ScriptComposite o = new ScriptComposite();
			o.copy(this);
			return o;
		}
		
		override public MetaIoError write(IDataWriter writer)
		{
			MetaIoError err = writer.BeginArray(getFieldsCount());
			if (err != MetaIoError.NoError)
				return err;
			err = writeFields(writer);
			if (err != MetaIoError.NoError)
				return err;
			return writer.EndArray();
		}
		override public MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NoError;
			if ((err = base.writeFields(writer)) != MetaIoError.NoError)
				return err;
			// A null list is written as an empty array; three children give BeginArray(3), three
			// writeGeneric calls and EndArray.
			if ((err = writer.BeginArray(children != null ? children.Count : 0)) != MetaIoError.NoError)
				return err;
			for (int i = 0; children != null && i < children.Count; i++)
			{
				if ((err = MetaHelper.writeGeneric(writer, children[i])) != MetaIoError.NoError)
					return err;
			}
			if ((err = writer.EndArray()) != MetaIoError.NoError)
				return err;
			return err;
		}
		override public MetaIoError read(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NoError;
			err = reader.BeginArray();
			if (err != MetaIoError.NoError)
				return (err == MetaIoError.ItemIsNotArray)?MetaIoError.InvalidRootArray:err;
			err = readFields(reader);
			if (err != MetaIoError.NoError)
				return err;
			err = reader.EndArray();
			if (err != MetaIoError.NoError)
				return err;
			return err;
		}
		override public MetaIoError readFields(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NoError;
			// Clearing first drops old children even if the read fails part way.
			reset();
			if ((err = base.readFields(reader)) != MetaIoError.NoError)
				return err;
			if ((err = reader.BeginArray()) != MetaIoError.NoError)
			{
				MetaHelper.LogError("Failed read 'ScriptComposite.children.BeginArray', " + (err));
				return err;
			}
			int size = 0;
			err = reader.GetArraySize(ref size);
			if (err != MetaIoError.NoError)
				return err;
			if (children.Capacity < size)
				children.Capacity = size;
			// size counts down by one per child read, so 2 reads two. A null result or an error
			// returns at once and keeps the children read so far.
			while (size > 0)
			{
				ScriptBase o = new ScriptBase();
				{
					ScriptBase sc;
					sc = (ScriptBase)MetaHelper.readGeneric(reader, ref err);
					o = sc;
				}
				if (o == null || err != MetaIoError.NoError)
					return err;
				children.Add(o);
				--size;
			}
			if ((err = reader.EndArray()) != MetaIoError.NoError)
			{
				MetaHelper.LogError("Failed read 'ScriptComposite.children.EndArray', " + (err));
				return err;
			}
			return err;
		}
		override public int getFieldsCount()
		{
			return 1;
		}
	}
}
