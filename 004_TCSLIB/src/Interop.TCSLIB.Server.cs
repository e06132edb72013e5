using System;

namespace TCSLIB
{
	// The base and companion interfaces the interop files name but do not hold. The server's type
	// library is not at hand, so they carry no Guid or DispIds, and only the members the program
	// calls.

	/// <summary>
	/// Base of the server's automation objects (ITCS, Experiments, TimeLapse).
	/// </summary>
	public interface IModel
	{
		/// <summary>
		/// Folder of the server program, ending with a separator.
		/// </summary>
		string Path { get; }

		string Version { get; }

		/// <summary>
		/// Text of the last error the server raised.
		/// </summary>
		string LastError { get; }

		/// <summary>
		/// 1 shows the server window, 0 hides it.
		/// </summary>
		int Visible { get; set; }
	}

	public interface IModelDocument
	{
	}

	public interface LCSWindows
	{
	}

	public interface Images
	{
	}

	public interface ILogicalDevice
	{
	}

	public interface IDrvMA4AotfPortBase
	{
	}

	public interface IDrvMA4AotfV1
	{
	}

	/// <summary>
	/// Default interface of the coclass TCSClass: the hardware server object.
	/// </summary>
	public interface TCS : ITCS, _ITCSEvents_Event
	{
		/// <summary>
		/// The server's node tree.
		/// </summary>
		ServerNodes ServerNodes { get; }
	}

	/// <summary>
	/// The server's node tree. The root node has the ID 1.
	/// </summary>
	public interface ServerNodes
	{
		void GetNode(int NodeID, out int TypeID, out string Name, out EServerNodeUIAccess UIAccessRights, out int ParentID, out int[] ChildIDs);

		/// <summary>
		/// Registers the caller for changes of the node and returns its current value (null for a
		/// node without value).
		/// </summary>
		void RegisterNode(int NodeID, out object Value);

		/// <summary>
		/// Array of UDT_SERVERNODE_CHANGE. An entry with NodeID -1 carries the cookie of the
		/// caller's event sink.
		/// </summary>
		void ChangeNodes(ref Array Changes);
	}

	/// <summary>
	/// Event sink of the server (source interface of TCSClass), advised through the server's
	/// IConnectionPointContainer; Advise returns the cookie.
	/// </summary>
	public interface _ITCSEvents
	{
		/// <summary>
		/// A message the user has to answer; the answer goes back to the server.
		/// </summary>
		int SyncServerEvent(string XMLDescription);

		void AsyncServerEvent(string XMLDescription);

		/// <summary>
		/// Array of UDT_SERVERNODE_CHANGE.
		/// </summary>
		void ValueChanges(ref Array ChangedNodes);

		/// <summary>
		/// Array of node IDs.
		/// </summary>
		void NewNodes(ref Array NewNodes);

		/// <summary>
		/// Array of node IDs.
		/// </summary>
		void RemoveNodes(ref Array RemovedNodes);
	}

	public interface _ITCSEvents_Event
	{
	}
}
