/*
 * Carries a ticket string and three unsigned 32-bit values, limit, rate and player_id, and
 * serializes them as one array of four items in that fixed order. write wraps writeFields in
 * BeginArray and EndArray, with the size taken from getFieldsCount. read opens the array, lets
 * readFields reset and refill the fields in the same order, and then closes it. copyFrom resets
 * the target and assigns each field, and clone builds a new instance through copy.
 */
namespace game
{
	/// <summary>
	/// Запрос на получение рандомного списка игроков
	/// </summary>
	public class RPC_REQ_GET_RAND_PLAYERS_INFO : IMetaStruct
	{
		public string ticket=string.Empty;
		public uint limit;
		public uint rate;
		public uint player_id;

		public static uint STATIC_CLASS_ID = 198665629u;
		public uint CLASS_ID() { return 198665629u; }
		public string CLASS_NAME() { return "RPC_REQ_GET_RAND_PLAYERS_INFO"; }

		public void reset()
		{
			ticket=string.Empty;
			limit=0;
			rate=0;
			player_id=0;
		}

		public virtual void copy(IMetaStruct other)
		{
			// The cast throws InvalidCastException when other is a different IMetaStruct type.
			copyFrom((RPC_REQ_GET_RAND_PLAYERS_INFO)other);
		}

		public void copyFrom(RPC_REQ_GET_RAND_PLAYERS_INFO other)
		{
			reset();
			ticket=other.ticket;
			limit=other.limit;
			rate=other.rate;
			player_id=other.player_id;
		}

		public virtual IMetaStruct clone()
		{
			RPC_REQ_GET_RAND_PLAYERS_INFO val=new RPC_REQ_GET_RAND_PLAYERS_INFO();
			val.copy(this);
			return val;
		}
		public virtual MetaIoError write(IDataWriter writer)
		{
			var err = writer.BeginArray(getFieldsCount());
			if (err!=MetaIoError.NoError) return err;
			err=writeFields(writer);
			if (err!=MetaIoError.NoError) return err;
			return writer.EndArray();
		}
		public virtual MetaIoError writeFields(IDataWriter writer)
		{
			var err = MetaIoError.NoError;
			if ((err=writer.WriteString(ticket))!=MetaIoError.NoError) return err;
			if ((err=writer.WriteU32(limit))!=MetaIoError.NoError) return err;
			if ((err=writer.WriteU32(rate))!=MetaIoError.NoError) return err;
			if ((err=writer.WriteU32(player_id))!=MetaIoError.NoError) return err;
			return err;
		}
		public virtual MetaIoError read(IDataReader reader)
		{
			MetaIoError err=MetaIoError.NoError;
			err=reader.BeginArray();
			// An absent outer array reaches the caller as WrongMessageType, not as ItemNotFound.
			if (err!=MetaIoError.NoError)return (err==MetaIoError.ItemNotFound)?MetaIoError.WrongMessageType:err;
			err=readFields(reader);
			if (err!=MetaIoError.NoError)return err;
			err=reader.EndArray();
			if (err!=MetaIoError.NoError)return err;
			return err;
		}

		public virtual MetaIoError readFields(IDataReader reader)
		{
			MetaIoError err=MetaIoError.NoError;
			// reset runs first, so when a read fails, every field after the failing one keeps its
			// reset value: an empty ticket or 0.
			reset();
			if ((err=reader.ReadString(out ticket))!=MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'RPC_REQ_GET_RAND_PLAYERS_INFO.ticket', "+err);
				return err;
			}
			if ((err=reader.ReadU32(out limit))!=MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'RPC_REQ_GET_RAND_PLAYERS_INFO.limit', "+err);
				return err;
			}
			if ((err=reader.ReadU32(out rate))!=MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'RPC_REQ_GET_RAND_PLAYERS_INFO.rate', "+err);
				return err;
			}
			if ((err=reader.ReadU32(out player_id))!=MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'RPC_REQ_GET_RAND_PLAYERS_INFO.player_id', "+err);
				return err;
			}
			return err;
		}

		public virtual int getFieldsCount()
		{
			// This sizes the outer array in write and must equal the four values writeFields
			// emits, in the order ticket, limit, rate, player_id.
			return 4;
		}

	}
} /* namespace game */
