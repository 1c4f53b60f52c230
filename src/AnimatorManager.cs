/*
 * Polls the Animator's current state on one layer every fixed step and calls back listeners
 * registered by state name when that state is entered or left. Listeners live in two dictionaries
 * keyed by Animator.StringToHash of the state name, and several callbacks for one state are merged
 * into a multicast delegate. FixedUpdate compares the cached previous state with the current one,
 * and on a change CallEvents fires the exit callbacks of the old state before the enter callbacks
 * of the new one. The component turns itself off while no listeners exist, and adding a listener
 * turns it back on. The remaining public members forward playback and parameter calls to the
 * Animator while it is active.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
 
[RequireComponent(typeof(Animator))]
public class AnimatorManager : MonoBehaviour
{
    [SerializeField]
    private bool _debug;
 
    protected Animator _animator;
 
    [SerializeField]
    private int _layerIndex;
 
    // cache animator states before and after transition.
    private AnimatorStateInfo _lastStateInfo;
    private AnimatorStateInfo _currentStateInfo;
    /// <summary>
    /// Keys are short-name hashes; a value can be a multicast delegate holding several callbacks.
    /// </summary>
    private Dictionary<int, AnimatorStateChange> _eventOnEnter = new Dictionary<int, AnimatorStateChange>();
    private Dictionary<int, AnimatorStateChange> _eventOnExit = new Dictionary<int, AnimatorStateChange>();
 
    void Awake()
    {
        _animator = GetComponent<Animator>();
    }
        
    void FixedUpdate()
    {
        if (!_animator || !_animator.enabled)
        {
            return;
        }
    
        // With no listeners there is nothing to report, so polling stops until a listener is
        // added.
        if (!_eventOnEnter.Any() && !_eventOnExit.Any())
        {
            enabled = false;
            return;
        }
 
        _currentStateInfo = _animator.GetCurrentAnimatorStateInfo(_layerIndex);
        // A zero path hash means nothing has been cached yet, so the first sample only seeds the
        // cache; otherwise the starting state would be reported as a change.
        if (_lastStateInfo.fullPathHash == 0)
        {
            _lastStateInfo = _currentStateInfo;
            return;
        }
 
        // The change test uses fullPathHash, but the listener lookup in CallEvents uses
        // shortNameHash.
        bool stateChanged = _lastStateInfo.fullPathHash != _currentStateInfo.fullPathHash;
        if (!stateChanged)
        {
            return;
        }
 
        CallEvents();
 
        // This must run after CallEvents, which reads _lastStateInfo to find the exit listeners.
        _lastStateInfo = _currentStateInfo;
    }
 
    private void CallEvents()
    {
        // Exit listeners of the state being left run before enter listeners of the new state.
        if (_eventOnExit.ContainsKey(_lastStateInfo.shortNameHash))
        {
            _eventOnExit[_lastStateInfo.shortNameHash](_lastStateInfo);
        }
 
        if (_eventOnEnter.ContainsKey(_currentStateInfo.shortNameHash))
        {
            _eventOnEnter[_currentStateInfo.shortNameHash](_currentStateInfo);
        }
 
        if (_debug)
        {
            Debug.Log("[STATE CHANGE] LastState: " + _lastStateInfo.shortNameHash + " CurrentState: " + _currentStateInfo.shortNameHash);
        }
    }
 
    public void AddListenerOnEnter(string eventName, AnimatorStateChange callBack)
    {
        // Registration is refused when the layer has no state with this name, so a mistyped name
        // is reported here instead of never firing.
        if (callBack == null || string.IsNullOrEmpty(eventName) || !_animator.HasState(_layerIndex, Animator.StringToHash(eventName)))
        {
            Debug.LogWarning("Cannot Add EventListener: " + eventName + " at" + gameObject.name);
            return;
        }
 
        enabled = true;
 
        int stateHash = Animator.StringToHash(eventName);
        if (!_eventOnEnter.ContainsKey(stateHash))
        {
            _eventOnEnter[stateHash] = callBack;
        }
        else
        {
            // Delegate.Combine appends, so callbacks run in registration order, and adding the
            // same callback twice makes it run twice.
            _eventOnEnter[stateHash] = (AnimatorStateChange)Delegate.Combine(_eventOnEnter[stateHash], callBack);
        }
    }
 
    public void RemoveListenerOnEnter(string eventName, AnimatorStateChange callBack)
    {
        if (callBack == null || string.IsNullOrEmpty(eventName))
        {
            return;
        }
 
        int stateHash = Animator.StringToHash(eventName);
        if (_eventOnEnter.ContainsKey(stateHash))
        {
            // When the last callback is removed, Delegate.Remove yields null and the key is
            // deleted, letting FixedUpdate switch the component off once both tables are empty.
            _eventOnEnter[stateHash] = (AnimatorStateChange)Delegate.Remove(_eventOnEnter[stateHash], callBack);
            if (_eventOnEnter[stateHash] == null)
            {
                _eventOnEnter.Remove(stateHash);
            }
        }
    }
 
    public void AddListenerOnExit(string eventName, AnimatorStateChange callBack)
    {
        if (callBack == null || string.IsNullOrEmpty(eventName) || !_animator.HasState(_layerIndex, Animator.StringToHash(eventName)))
        {
            Debug.LogWarning("Cannot Add EventListener: " + eventName + " at" + gameObject.name);
            return;
        }
 
        enabled = true;
 
        int stateHash = Animator.StringToHash(eventName);
        if (!_eventOnExit.ContainsKey(stateHash))
        {
            _eventOnExit[stateHash] = callBack;
        }
        else
        {
            _eventOnExit[stateHash] = (AnimatorStateChange)Delegate.Combine(_eventOnExit[stateHash], callBack);
        }
    }
 
    public void RemoveListenerOnExit(string eventName, AnimatorStateChange callBack)
    {
        if (callBack == null || string.IsNullOrEmpty(eventName))
        {
            return;
        }
 
        int stateHash = Animator.StringToHash(eventName);
        if (_eventOnExit.ContainsKey(stateHash))
        {
            _eventOnExit[stateHash] = (AnimatorStateChange)Delegate.Remove(_eventOnExit[stateHash], callBack);
            if (_eventOnExit[stateHash] == null)
            {
                _eventOnExit.Remove(stateHash);
            }
        }
    }
 
    #region Bridge methods to animator
    /// <summary>
    /// Play jumps straight to the named state on the configured layer without a transition.
    /// </summary>
    public void SetState(string name)
    {
        if (!_animator.isActiveAndEnabled)
        {
            return;
        }
 
        _animator.Play(name, _layerIndex);
    }
 
    /// <summary>
    /// The Set bridges ignore calls while the Animator is inactive or disabled.
    /// </summary>
    public void SetInteger(string s, int value)
    {
        if (!_animator.isActiveAndEnabled)
        {
            return;
        }
 
        _animator.SetInteger(s, value);
    }
 
    public void SetFloat(string s, float value)
    {
        if (!_animator.isActiveAndEnabled)
        {
            return;
        }
 
        _animator.SetFloat(s, value);
    }
 
    public void SetBool(string s, bool value)
    {
        if (!_animator.isActiveAndEnabled)
        {
            return;
        }
 
        _animator.SetBool(s, value);
    }
 
    public bool IsPlaying(string state)
    {
        if (!_animator.isActiveAndEnabled)
        {
            return false;
        }
        if (_animator == null)
        {
            return false;
        }
 
        // IsName matches either the state's short name or its full path.
        return _animator.GetCurrentAnimatorStateInfo(_layerIndex).IsName(state);
    }
 
    public Animator GetAnimator()
    {
        return _animator;
    }
 
    /// <summary>
    /// This value can be compared with Animator.StringToHash(stateName).
    /// </summary>
    public int CurrentState
    {
        get { return _animator.GetCurrentAnimatorStateInfo(_layerIndex).shortNameHash; }
    }
    #endregion
}
