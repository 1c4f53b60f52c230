/*
 * Bit-flag patient states, and a callback type taking Animator state info.
 */
using UnityEngine;

[System.Flags]
public enum PatientState
{
    Neutral = 0x0002,
    Death = 0x0004,
    Sick = 0x0008,
    Cured = 0x0010
}
public delegate void AnimatorStateChange(AnimatorStateInfo state);
