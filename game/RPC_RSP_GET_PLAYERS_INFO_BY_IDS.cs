/*
 * Holds the reply to a lookup by ids, with the same three lists and the same wire layout as
 * RPC_RSP_GET_PLAYERS_INFO but under its own class id and name. write emits an outer array of size
 * getFieldsCount containing the players, equip_players and boosters arrays in that order, and each
 * element serializes itself. read checks for the outer array and delegates to readFields, which
 * resets the object, refills the lists in write order, and accepts input whose boosters array is
 * missing. copy and clone route through copyFrom, which fills the lists with freshly created
 * element instances.
 */
using System.Collections.Generic;

namespace game
{
	/// <summary>
	/// Ответ на запрос о списке игроков по идентификаторам
	/// </summary>
	public class RPC_RSP_GET_PLAYERS_INFO_BY_IDS : IMetaStruct
	{
		/// <summary>
		/// Список игроков
		/// </summary>
		public List<DataPlayer> players=new List<DataPlayer>();
		/// <summary>
		/// Список предметов одежды
		/// </summary>
		public List<DataItem> equip_players=new List<DataItem>();
		/// <summary>
		/// Информация об ускорителе перед розыгрышем заезда
		/// </summary>
		public List<DataBooster> boosters=new List<DataBooster>();

		/// <summary>
		/// The static field and CLASS_ID hold the same number, but only the field can be
		/// reassigned, and doing so does not affect CLASS_ID.
		/// </summary>
		public static uint STATIC_CLASS_ID = 159817218u;
		public uint CLASS_ID() { return 159817218u; }
		public string CLASS_NAME() { return "RPC_RSP_GET_PLAYERS_INFO_BY_IDS"; }

		public void reset()
		{
			// Null lists are replaced with empty ones so that every later Add in copyFrom and
			// readFields has a list.
			if (players==null) {
				players=new List<DataPlayer>();
			}
			players.Clear();
			if (equip_players==null) {
				equip_players=new List<DataItem>();
			}
			equip_players.Clear();
			if (boosters==null) {
				boosters=new List<DataBooster>();
			}
			boosters.Clear();
		}

		public virtual void copy(IMetaStruct other)
		{
			// Throws InvalidCastException when other is not this response type.
			copyFrom((RPC_RSP_GET_PLAYERS_INFO_BY_IDS)other);
		}

		public void copyFrom(RPC_RSP_GET_PLAYERS_INFO_BY_IDS other)
		{
			reset();
			// Source elements are not added directly. Each one is copied into a new element, so
			// the two responses do not hold the same element objects, and a null source list
			// yields an empty list.
			for(int i_players=0;other.players!=null && i_players<other.players.Count;i_players++) {
				DataPlayer val_players=new DataPlayer();
				val_players.copyFrom(other.players[i_players]);
				players.Add(val_players);
			}
			for(int i_equip_players=0;other.equip_players!=null && i_equip_players<other.equip_players.Count;i_equip_players++) {
				DataItem val_equip_players=new DataItem();
				val_equip_players.copyFrom(other.equip_players[i_equip_players]);
				equip_players.Add(val_equip_players);
			}
			for(int i_boosters=0;other.boosters!=null && i_boosters<other.boosters.Count;i_boosters++) {
				DataBooster val_boosters=new DataBooster();
				val_boosters.copyFrom(other.boosters[i_boosters]);
				boosters.Add(val_boosters);
			}
		}

		public virtual IMetaStruct clone()
		{
			RPC_RSP_GET_PLAYERS_INFO_BY_IDS val=new RPC_RSP_GET_PLAYERS_INFO_BY_IDS();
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
			// A null list writes as a zero-length array, which keeps the three-array layout that
			// readFields expects. For example, 3 players, 3 items and no boosters give nested
			// arrays of sizes 3, 3 and 0.
			if ((err=writer.BeginArray(players!=null?players.Count:0))!=MetaIoError.NoError) return err;
			for(int i_players=0;players!=null && i_players<players.Count;i_players++) {
				if ((err=players[i_players].write(writer))!=MetaIoError.NoError) return err;
			}
			if ((err=writer.EndArray())!=MetaIoError.NoError) return err;
			if ((err=writer.BeginArray(equip_players!=null?equip_players.Count:0))!=MetaIoError.NoError) return err;
			for(int i_equip_players=0;equip_players!=null && i_equip_players<equip_players.Count;i_equip_players++) {
				if ((err=equip_players[i_equip_players].write(writer))!=MetaIoError.NoError) return err;
			}
			if ((err=writer.EndArray())!=MetaIoError.NoError) return err;
			if ((err=writer.BeginArray(boosters!=null?boosters.Count:0))!=MetaIoError.NoError) return err;
			for(int i_boosters=0;boosters!=null && i_boosters<boosters.Count;i_boosters++) {
				if ((err=boosters[i_boosters].write(writer))!=MetaIoError.NoError) return err;
			}
			if ((err=writer.EndArray())!=MetaIoError.NoError) return err;
			return err;
		}
		public virtual MetaIoError read(IDataReader reader)
		{
			MetaIoError err=MetaIoError.NoError;
			err=reader.BeginArray();
			// When the outer array is not found, the caller gets WrongMessageType instead of
			// ItemNotFound.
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
			// reset clears all three lists first. On a failure, whatever was read before the error
			// remains in the lists.
			reset();
			if ((err=reader.BeginArray())!=MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_INFO_BY_IDS.players.BeginArray', "+err);
				return err;
			}
			var sizeField_players = 0;
			err=reader.GetArraySize(out sizeField_players);
			if(err!=MetaIoError.NoError) return err;
			// The loop reads one new DataPlayer per remaining count until the count reaches zero.
			// A reported size of zero or less leaves players empty, and an element error returns
			// at once.
			while(sizeField_players>0){
				DataPlayer function_out_players=new DataPlayer();
				if ((err=function_out_players.read(reader))!=MetaIoError.NoError) {
					MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_INFO_BY_IDS.players.[]', "+err);
					return err;
				}
				players.Add(function_out_players);
				--sizeField_players;
			}
			if ((err=reader.EndArray())!=MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_INFO_BY_IDS.players.EndArray', "+err);
				return err;
			}
			if ((err=reader.BeginArray())!=MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_INFO_BY_IDS.equip_players.BeginArray', "+err);
				return err;
			}
			var sizeField_equip_players = 0;
			err=reader.GetArraySize(out sizeField_equip_players);
			if(err!=MetaIoError.NoError) return err;
			while(sizeField_equip_players>0){
				DataItem function_out_equip_players=new DataItem();
				if ((err=function_out_equip_players.read(reader))!=MetaIoError.NoError) {
					MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_INFO_BY_IDS.equip_players.[]', "+err);
					return err;
				}
				equip_players.Add(function_out_equip_players);
				--sizeField_equip_players;
			}
			if ((err=reader.EndArray())!=MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_INFO_BY_IDS.equip_players.EndArray', "+err);
				return err;
			}
			// Only a missing boosters array is forgiven. A warning is logged, NoError is returned,
			// and boosters stays empty from reset. Any other BeginArray error is logged and
			// returned.
			if ((err=reader.BeginArray())!=MetaIoError.NoError) {
				if (err==MetaIoError.ItemNotFound){
					MetaHelper.LogWarn("Missing optional field'RPC_RSP_GET_PLAYERS_INFO_BY_IDS.boosters.BeginArray'");
					return MetaIoError.NoError;
				}
				MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_INFO_BY_IDS.boosters.BeginArray', "+err);
				return err;
			}
			var sizeField_boosters = 0;
			err=reader.GetArraySize(out sizeField_boosters);
			if(err!=MetaIoError.NoError) return err;
			while(sizeField_boosters>0){
				DataBooster function_out_boosters=new DataBooster();
				if ((err=function_out_boosters.read(reader))!=MetaIoError.NoError) {
					MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_INFO_BY_IDS.boosters.[]', "+err);
					return err;
				}
				boosters.Add(function_out_boosters);
				--sizeField_boosters;
			}
			if ((err=reader.EndArray())!=MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_INFO_BY_IDS.boosters.EndArray', "+err);
				return err;
			}
			return err;
		}

		public virtual int getFieldsCount()
		{
			// This must equal the three nested arrays writeFields writes, because write uses it to
			// size the outer array.
			return 3;
		}

	}
} /* namespace game */
