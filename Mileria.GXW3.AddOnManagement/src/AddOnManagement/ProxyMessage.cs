/*
 * Command names travel as the first message element. The arg counts include that command, so Copy
 * is command, src, dst, overwrite = 4, as InstallerServer sends it.
 */
namespace Mileria.GXW3.AddOnManagement
{
	public delegate void MessageHandler(string[] args);

	struct ProxyMessage
	{
		public const string Created = "Created";
		public const string Close = "Close";
		public const string Done = "Done";
		public const string Copy = "Copy";
		public const string Delete = "Delete";
		public const string Move = "Move";
	};

	struct ProxyMessageArgCount
	{
		public const int Copy = 4;
		public const int Delete = 2;
		public const int Move = 4;
	};
}
