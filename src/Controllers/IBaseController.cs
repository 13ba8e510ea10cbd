/*
 * Members shared by feature controllers: the data provider, tree nodes, cache, and the hardware,
 * recorder and password managers, plus a parameterless Reset.
 */
namespace ManagementToolbox.Controllers
{
	using ManagementToolbox.Managers.Cache;
	using ManagementToolbox.Managers.Hardwares;
	using ManagementToolbox.Managers.Passwords;
	using ManagementToolbox.Managers.Recorder;
	using ManagementToolbox.Providers.Client;
	using ManagementToolbox.Providers.Data;

	public interface IBaseController
	{
		IMilestoneDataProvider Data { get; }

		ITreeNodeProvider Nodes { get; }

		ICacheManager Cache { get; }

		IHardwareManager Hardware { get; }

		IRecorderManager Recorder { get; }

		IPasswordManager Passwords { get; }

		void Reset();
	}
}
