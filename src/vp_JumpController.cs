using UnityEngine;

// the possible 'states' that the jumping logic can set characters to
public enum CharacterState
{
	/// <summary>
	/// Character states for jump logic. Normal is first, so a default-initialised value is Normal.
	/// </summary>
	Normal,
	Jumping,
	Falling,
	Landing,
	Dying
}

/// <summary>
/// A parameterless callback type for jump events.
/// </summary>
public delegate void JumpDelegate();
