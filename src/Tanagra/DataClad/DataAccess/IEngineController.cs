using System;
using Tanagra.DataClad.Providers;

namespace Tanagra.DataClad.DataAccess
{
	/// <summary>
	/// The backup engine as the restore program sees it: its plans.
	/// </summary>
	public interface IEngineController
	{
		IMessageSinkController[] EnumMessageSinkControllers();

		/// <summary>
		/// Takes up the plan with this id after its plan file was written.
		/// </summary>
		void ConfigMessageSink(Guid messageSinkId);
	}

	/// <summary>
	/// One backup plan of the engine.
	/// </summary>
	public interface IMessageSinkController
	{
		string GetName();

		Guid GetMessageSinkId();

		/// <summary>
		/// The type id of the plan's registered provider.
		/// </summary>
		string GetProviderType();

		/// <summary>
		/// The plan's provider, configured; throws when the plan is gone.
		/// </summary>
		IProvider GetProvider();
	}
}
