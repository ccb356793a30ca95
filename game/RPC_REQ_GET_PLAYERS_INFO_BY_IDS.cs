/*
 * Holds a request made of a ticket string and a list of unsigned 32-bit player ids, and moves it
 * to and from an IDataWriter or IDataReader as one array. write opens an array sized by
 * getFieldsCount, lets writeFields emit the ticket and then a nested id array, and closes it. read
 * opens the array, lets readFields reset the object and refill it in the same order, and then
 * closes it. copyFrom, copy and clone reset the target and re-add each id, so a copy never shares
 * its list with the source.
 */
using System.Collections.Generic;

namespace game
{
	/// <summary>
	/// Запрос о списке игроков по идентификаторам
	/// </summary>
	public class RPC_REQ_GET_PLAYERS_INFO_BY_IDS : IMetaStruct
	{
		public string ticket=string.Empty;
		/// <summary>
		/// Номера игроков
		/// </summary>
		public List<uint> player_ids=new List<uint>();

		/// <summary>
		/// STATIC_CLASS_ID and CLASS_ID give the same number, but the static field is public and
		/// writable, so assigning it does not change what CLASS_ID returns.
		/// </summary>
		public static uint STATIC_CLASS_ID = 159484101u;
		public uint CLASS_ID() { return 159484101u; }
		public string CLASS_NAME() { return "RPC_REQ_GET_PLAYERS_INFO_BY_IDS"; }

		public void reset()
		{
			ticket=string.Empty;
			// The list is public and may have been set to null, so it is recreated here to give
			// Clear and the later Add calls a list to work on.
			if (player_ids==null) {
				player_ids=new List<uint>();
			}
			player_ids.Clear();
		}

		public virtual void copy(IMetaStruct other)
		{
			copyFrom((RPC_REQ_GET_PLAYERS_INFO_BY_IDS)other);
		}

		public void copyFrom(RPC_REQ_GET_PLAYERS_INFO_BY_IDS other)
		{
			reset();
			ticket=other.ticket;
			for(int i=0;other.player_ids!=null && i<other.player_ids.Count;i++) {
				player_ids.Add(other.player_ids[i]);
			}
		}

		public virtual IMetaStruct clone()
		{
			RPC_REQ_GET_PLAYERS_INFO_BY_IDS val=new RPC_REQ_GET_PLAYERS_INFO_BY_IDS();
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
			// A null list is written as an empty array, so a reader always finds the nested array.
			// For ids [5, 7] the output is the ticket, then an array of 2 holding U32 5 and U32 7.
			if ((err=writer.BeginArray(player_ids!=null?player_ids.Count:0))!=MetaIoError.NoError) return err;
			for(int i=0;player_ids!=null && i<player_ids.Count;i++) {
				if ((err=writer.WriteU32(player_ids[i]))!=MetaIoError.NoError) return err;
			}
			if ((err=writer.EndArray())!=MetaIoError.NoError) return err;

			return err;
		}
		public virtual MetaIoError read(IDataReader reader)
		{
			MetaIoError err=MetaIoError.NoError;
			err=reader.BeginArray();
			// A missing outer array (ItemNotFound) is reported as WrongMessageType, and any other
			// error is passed through unchanged.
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
			// The object is cleared first so ids from an earlier read are not kept. If a read
			// fails part-way, the values read up to that point stay in place.
			reset();
			if ((err=reader.ReadString(out ticket))!=MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'RPC_REQ_GET_PLAYERS_INFO_BY_IDS.ticket', "+err);
				return err;
			}
			if ((err=reader.BeginArray())!=MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'RPC_REQ_GET_PLAYERS_INFO_BY_IDS.player_ids.BeginArray', "+err);
				return err;
			}
			var sizeField_player_ids = 0;
			err=reader.GetArraySize(out sizeField_player_ids);
			if(err!=MetaIoError.NoError) return err;
			// The loop counts down from the size the reader reports, so a size of zero or less
			// reads no ids.
			while(sizeField_player_ids>0){
				uint function_out_player_ids=0;
				if ((err=reader.ReadU32(out function_out_player_ids))!=MetaIoError.NoError) {
					MetaHelper.LogError("Failed read 'RPC_REQ_GET_PLAYERS_INFO_BY_IDS.player_ids.[]', "+err);
					return err;
				}
				player_ids.Add(function_out_player_ids);
				--sizeField_player_ids;
			}
			if ((err=reader.EndArray())!=MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'RPC_REQ_GET_PLAYERS_INFO_BY_IDS.player_ids.EndArray', "+err);
				return err;
			}

			return err;
		}

		public virtual int getFieldsCount()
		{
			// This is the size of the outer array in write, and it must equal the two top-level
			// values writeFields emits: the ticket and the id array.
			return 2;
		}

	}
} /* namespace game */
