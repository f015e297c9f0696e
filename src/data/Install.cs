using java.io;
using kairo.unity.io;

namespace data
{
	/// <summary>One entry of AppData.installList_, saved in bins[98]: an id and a count.</summary>
	public class Install
	{
		public int id_;
		public int count_;

		public void Save(ByteArrayOutputStream os)
		{
			StreamUtil.WriteInt(os, id_);
			StreamUtil.WriteInt(os, count_);
		}

		public void Load(ByteArrayInputStream ins)
		{
			id_ = StreamUtil.ReadInt(ins);
			count_ = StreamUtil.ReadInt(ins);
		}
	}
}
