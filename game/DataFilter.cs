/*
 * Holds the seven settings of one filter record and moves them to and from an IDataWriter or
 * IDataReader as a single array. write opens an array sized by getFieldsCount, writeFields emits
 * color, blur_x, blur_y, strength, quality, distance and angle in that order, and read and
 * readFields consume that same order, so the three must change together.
 */
namespace game
{
	// Data instance of the class Filter that is necessary to add a new filter to the DisplayObject instance.
	public class DataFilter : IMetaStruct
	{
		public string color = string.Empty;
			// This property represents the color of the shadow + highlight.
		public byte blur_x;
			// Horizontal blur value.
		public byte blur_y;
			// Vertical blur value.
		public byte strength;
			// The strength property control the strength of highlight + shadow color.
		public byte quality;
		/// <summary>
		/// Signed and written with WriteI32, so it may be negative, unlike the four byte fields
		/// above, which each hold 0 to 255.
		/// </summary>
		public int distance;
			// Offset of the shadow.
		public uint angle;
			// The angle in degree at which the drop shadow is cast.

		public static uint STATIC_CLASS_ID = 62028280;

		/// <summary>
		/// Returns the literal rather than STATIC_CLASS_ID, so the two agree only while both hold
		/// the same number.
		/// </summary>
		public uint CLASS_ID()
		{
			return 62028280;
		}

		public string CLASS_NAME()
		{
			return "DataFilter";
		}

		public void reset()
		{
			color = string.Empty;
			blur_x = 0;
			blur_y = 0;
			strength = 0;
			quality = 0;
			distance = 0;
			angle = 0;
		}

		public EnumDataIoError write(IDataWriter writer)
		{
			EnumDataIoError err;
			// The count given here must equal the number of values writeFields emits; with seven
			// fields, getFieldsCount returns 7.
			err = writer.BeginArray(getFieldsCount());
			if (err != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			err = writeFields(writer);
			if (err != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			return writer.EndArray();
		}

		public EnumDataIoError writeFields(IDataWriter writer)
		{
			EnumDataIoError err = EnumDataIoError.SUCCESS;
			// The first failing write returns its code at once; write then skips EndArray, so the
			// array is left open.
			if ((err = writer.WriteString(color)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			if ((err = writer.WriteU8(blur_x)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			if ((err = writer.WriteU8(blur_y)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			if ((err = writer.WriteU8(strength)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			if ((err = writer.WriteU8(quality)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			if ((err = writer.WriteI32(distance)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			if ((err = writer.WriteU32(angle)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			return err;
		}

		public EnumDataIoError read(IDataReader reader)
		{
			EnumDataIoError err = EnumDataIoError.SUCCESS;
			err = reader.BeginArray();
			if (err != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			err = readFields(reader);
			if (err != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			err = reader.EndArray();
			if (err != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			return err;
		}

		public EnumDataIoError readFields(IDataReader reader)
		{
			EnumDataIoError err = EnumDataIoError.SUCCESS;
			// Clearing first means a failed read keeps the fields before the failing one and
			// leaves the later ones at their defaults; for example, a failure on strength keeps
			// color, blur_x and blur_y and leaves quality, distance and angle at 0.
			reset();
			if ((err = reader.ReadString(ref color)) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataFilter.color', " + err);
				return err;
			}
			if ((err = reader.ReadU8(ref blur_x)) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataFilter.blur_x', " + err);
				return err;
			}
			if ((err = reader.ReadU8(ref blur_y)) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataFilter.blur_y', " + err);
				return err;
			}
			if ((err = reader.ReadU8(ref strength)) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataFilter.strength', " + err);
				return err;
			}
			if ((err = reader.ReadU8(ref quality)) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataFilter.quality', " + err);
				return err;
			}
			if ((err = reader.ReadI32(ref distance)) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataFilter.distance', " + err);
				return err;
			}
			if ((err = reader.ReadU32(ref angle)) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataFilter.angle', " + err);
				return err;
			}
			return err;
		}

		public int getFieldsCount()
		{
			return 7;
		}

		/// <summary>
		/// Copies field by field after reset; color then shares other's string, which is immutable.
		/// With a null other, reset has already cleared this object when other.color throws.
		/// </summary>
		public void copyFrom(DataFilter other)
		{
			reset();
			color = other.color;
			blur_x = other.blur_x;
			blur_y = other.blur_y;
			strength = other.strength;
			quality = other.quality;
			distance = other.distance;
			angle = other.angle;
		}
	}
}
