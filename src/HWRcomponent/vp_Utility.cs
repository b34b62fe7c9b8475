using UnityEngine;
using System;

/////////////////////////////////////////////////////////////////////////////////
// vp_GlobalCallback
/////////////////////////////////////////////////////////////////////////////////
public delegate void vp_GlobalCallback();

	/// <summary>
	/// A global return type callback
	/// </summary>
	/// <typeparam name="R">Return Type</typeparam>
	public delegate R vp_GlobalCallbackReturn<R>();

	/// <summary>
	/// A global return type callback
	/// </summary>
	/// <typeparam name="R">Return Type</typeparam>
	public delegate R vp_GlobalCallbackReturn<T, R>(T arg1);

	/// <summary>
	/// A global return type callback
	/// </summary>
	/// <typeparam name="R">Return Type</typeparam>
	public delegate R vp_GlobalCallbackReturn<T, U, R>(T arg1, U arg2);

	/// <summary>
	/// A global return type callback
	/// </summary>
	/// <typeparam name="R">Return Type</typeparam>
	public delegate R vp_GlobalCallbackReturn<T, U, V, R>(T arg1, U arg2, V arg3);

	/// <summary>
	/// A global callback
	/// </summary>
	/// <param name="arg1">The value sent from the sender.</param>
	public delegate void vp_GlobalCallback<T>(T arg1);

	/// <summary>
	/// A global callback
	/// </summary>
	/// <param name="arg1">A value sent from the sender.</param>
	/// <param name="arg2">Another value sent from the sender.</param>
	public delegate void vp_GlobalCallback<T, U>(T arg1, U arg2);

	/// <summary>
	/// A global callback
	/// </summary>
	/// <param name="arg1">A value sent from the sender.</param>
	/// <param name="arg2">Another value sent from the sender.</param>
	/// <param name="arg3">Another value sent from the sender.</param>	
	public delegate void vp_GlobalCallback<T, U, V>(T arg1, U arg2, V arg3);



/////////////////////////////////////////////////////////////////////////////////
// vp_GlobalEventMode
/////////////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// A global event mode
	/// </summary>
	public enum vp_GlobalEventMode
	{
		/// <summary>
		/// DONT_REQUIRE_LISTENER is the default value (0) of this enum.
		/// </summary>
		DONT_REQUIRE_LISTENER,
		REQUIRE_LISTENER
	}


/////////////////////////////////////////////////////////////////////////////////
// vp_TargetEventOptions
/////////////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// Options for message sending and receiving.
	/// E.g. setting 'RequireReceiver' on the sender makes it not send messages
	/// to receiver objects without a valid receiver. For the receiver to accept
	/// messages sent with the 'RequireReceiver' flag, it also needs this flag.
	/// By default no messages carry this flag, thus being accepted by any
	/// receiver.
	/// 
	/// NOTE: setting a flag on the sender but not the receiver has no effect and
	/// setting a flag on the receiver but not on the sender only makes the
	/// receiver accept any messages.
	/// </summary>
	public enum vp_TargetEventOptions
	{
		/// <summary>
		/// The values are bit flags (1, 2, 4), so they can be combined with |; IncludeInactive can
		/// be added to either receiver option.
		/// </summary>
		DontRequireReceiver = 1,
		RequireReceiver = 2,
		IncludeInactive = 4
	}


/////////////////////////////////////////////////////////////////////////////////
// HardwareRendering
/////////////////////////////////////////////////////////////////////////////////
namespace HWRcomponent
{
/// <summary>
/// None is 0, so an unset Alignment field reads as None.
/// </summary>
public enum Alignment{
		None,
        LeftTop,
        RightTop,
        LeftBot,
        RightBot,
        MiddleTop,
        MiddleBot
	}
}
