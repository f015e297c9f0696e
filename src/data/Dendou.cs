using java.io;
using kairo.unity.io;

namespace data
{
	/// <summary>
	/// One hall-of-fame challenge on offer: who offers it (id_, 7 is the weekly one), until when
	/// (limit_, real time in seconds), its kind, the creation points it costs (needMakeP_) and the
	/// creation-point limit needed to discover it (discoverPoint_).
	/// </summary>
	public class Dendou
	{
		public int id_;
		public long limit_;
		public int kind_;
		public int needMakeP_;
		public int discoverPoint_;

		public Dendou()
		{
		}

		public Dendou(int id, long limit, int kind, int needMakeP, int discoverPoint)
		{
			id_ = id;
			limit_ = limit;
			kind_ = kind;
			needMakeP_ = needMakeP;
			discoverPoint_ = discoverPoint;
		}

		/// <summary>True once the offer has run out at real time now.</summary>
		public bool EraseMySelf(long now)
		{
			return now > limit_;
		}

		public void Serialize(ByteArrayOutputStream os)
		{
			StreamUtil.WriteInt(os, id_);
			StreamUtil.WriteLong(os, limit_);
			StreamUtil.WriteInt(os, kind_);
			StreamUtil.WriteInt(os, needMakeP_);
			StreamUtil.WriteInt(os, discoverPoint_);
		}

		public void Deserialize(ByteArrayInputStream ins)
		{
			id_ = StreamUtil.ReadInt(ins);
			limit_ = StreamUtil.ReadLong(ins);
			kind_ = StreamUtil.ReadInt(ins);
			needMakeP_ = StreamUtil.ReadInt(ins);
			discoverPoint_ = StreamUtil.ReadInt(ins);
		}
	}
}
