/*
 * Describes a recipe, on top of the fields ProtoBase handles, as a product ItemAmount plus three
 * unsigned values, and serializes it as one positional array. writeFields appends product, time,
 * cost and boost_cost after base.writeFields, and readFields resets and reads them back in that
 * same order, so field order, reset, copyFrom and getFieldsCount must change together.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class ProtoRecipe : ProtoBase, IMetaStruct
    {
		public ItemAmount product = new ItemAmount();
		public uint time;
		public uint cost;
		public uint boost_cost;


		
		public static new uint STATIC_CLASS_ID = 190693852;

		
		public new uint CLASS_ID()
		{
			return 190693852;
		}

		
		public new string CLASS_NAME()
		{
			return "ProtoRecipe";
		}

		
		public new void reset()
		{
			base.reset();
			// product is reset in place rather than replaced, so the same ItemAmount object is
			// kept.
			this.product.reset();
			this.time = 0;
			this.cost = 0;
			this.boost_cost = 0;
		}

		public override void copy(IMetaStruct other)
		{
			var prox = (ProtoRecipe) other;
			copyFrom(prox);
		}

		public void copyFrom(ProtoRecipe other)
		{
			this.reset();
			base.copyFrom(other);
			// product is filled through ItemAmount.copyFrom instead of taking the source object's
			// reference.
			this.product.copyFrom(other.product);
			this.time = other.time;
			this.cost = other.cost;
			this.boost_cost = other.boost_cost;
		}

        public override IMetaStruct clone()
        {
            ProtoRecipe res = new ProtoRecipe();
            res.copy(this);
            return res;
        }

		public override MetaIoError write(IDataWriter writer)
		{
			MetaIoError err;
			// The header announces 8 values: the inherited ones plus the four this class writes.
			err = writer.BeginArray(getFieldsCount());
			if (err != MetaIoError.NO_ERROR)
			{
				return err;
			}

			err = writeFields(writer);
			if (err != MetaIoError.NO_ERROR) 
			{
				return err;
			}

			return writer.EndArray();
		}

		public override MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			if ((err = base.writeFields(writer)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			// product goes out through its own write method rather than as a single scalar.
			if ((err = product.write(writer)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteU32(this.time)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteU32(this.cost)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			if ((err = writer.WriteU32(this.boost_cost)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			return err;
		}

		public override MetaIoError read(IDataReader reader)
		{
			MetaIoError err;
			err = reader.BeginArray();
			if (err != MetaIoError.NO_ERROR)
			{
				// OUT_OF_RANGE from opening the array becomes BAD_FORMAT; later errors pass
				// through.
				return err == MetaIoError.OUT_OF_RANGE ? MetaIoError.BAD_FORMAT : err;
			}

			err = readFields(reader);
			if (err != MetaIoError.NO_ERROR) 
			{
				return err;
			}

			err = reader.EndArray();
			if (err != MetaIoError.NO_ERROR)
			{
				return err;
			}

			return err;
		}

		public override MetaIoError readFields(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			// reset runs before base.readFields so a failed read leaves defaults, not old values,
			// in fields not yet reached.
			this.reset();
			if ((err = base.readFields(reader)) != MetaIoError.NO_ERROR)
			{
				return err;
			}

			// product reads into the instance reset just cleared, consuming what product.write
			// produced.
			if ((err = product.read(reader)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoRecipe.product', " + err);
				return err;
			}

			if ((err = reader.ReadU32(ref this.time)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoRecipe.time', " + err);
				return err;
			}

			if ((err = reader.ReadU32(ref this.cost)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoRecipe.cost', " + err);
				return err;
			}

			if ((err = reader.ReadU32(ref this.boost_cost)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'ProtoRecipe.boost_cost', " + err);
				return err;
			}

			return err;
		}

		public override int getFieldsCount()
		{
			return 8;
		}

    }
}
