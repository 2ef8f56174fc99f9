// Stand-in for the Unity engine: legacy Animation, Animator, animation curves and audio; keeps every value and call so a caller can read it back.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

    public enum AnimationCullingType { AlwaysAnimate, BasedOnRenderers }

    public enum AnimatorCullingMode { AlwaysAnimate = 0, BasedOnRenderers = 1 }

    public enum AvatarIKGoal { LeftFoot, RightFoot, LeftHand, RightHand }

    public enum AvatarTarget { Root, Body, LeftFoot, RightFoot, LeftHand, RightHand }

    public struct Keyframe
    {
        public float time;
        public float value;
        public float inTangent;
        public float outTangent;

        public Keyframe(float time, float value) : this(time, value, 0f, 0f) { }

        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time;
            this.value = value;
            this.inTangent = inTangent;
            this.outTangent = outTangent;
        }
    }

    public class AnimationCurve
    {
        Keyframe[] curveKeys;

        public AnimationCurve(params Keyframe[] keys)
        {
            curveKeys = (keys ?? new Keyframe[0]).OrderBy(k => k.time).ToArray();
        }

        public float Evaluate(float time)
        {
            int n = curveKeys.Length;
            if (n == 0)
                return 0f;
            if (n == 1)
                return curveKeys[0].value;
            float first = curveKeys[0].time, last = curveKeys[n - 1].time;
            // Clamped: exact end values past the ends, which callers compare with ==.
            if (time <= first)
                return curveKeys[0].value;
            if (time >= last)
                return curveKeys[n - 1].value;
            int i = 1;
            while (curveKeys[i].time < time)
                i++;
            Keyframe k0 = curveKeys[i - 1], k1 = curveKeys[i];
            float dt = k1.time - k0.time;
            if (dt <= 0f)
                return k1.value;
            float s = (time - k0.time) / dt, s2 = s * s, s3 = s2 * s;
            return (2f * s3 - 3f * s2 + 1f) * k0.value + (s3 - 2f * s2 + s) * dt * k0.outTangent
                + (-2f * s3 + 3f * s2) * k1.value + (s3 - s2) * dt * k1.inTangent;
        }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            float slope = timeEnd == timeStart ? 0f : (valueEnd - valueStart) / (timeEnd - timeStart);
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, slope), new Keyframe(timeEnd, valueEnd, slope, 0f));
        }

    }

    public class AnimationClip : Object
    {
        public WrapMode wrapMode { get; set; }
    }

    public class Avatar : Object { }

    public class RuntimeAnimatorController : Object { }

    public class AudioClip : Object { }

    public class AnimationState
    {
        public string name { get; set; }
        public AnimationClip clip { get; set; }
        public float weight { get; set; }
        public float time { get; set; }
        public bool enabled { get; set; }
        public int layer { get; set; }
        public WrapMode wrapMode { get; set; }

        // Read-backs of the last fade and of AddClip's frame range.
        public float fadeLength { get; set; }
        public int firstFrame { get; set; }
        public int lastFrame { get; set; }
        public bool addLoopFrame { get; set; }

        internal AnimationState Copy()
        {
            return (AnimationState)MemberwiseClone();
        }
    }

    public class Animation : Behaviour
    {
        List<AnimationState> states = new List<AnimationState>();

        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }
        public bool animatePhysics { get; set; }
        public AnimationCullingType cullingType { get; set; }
        public Bounds localBounds { get; set; }

        // Read-backs: how often Sample ran and which layers were synced, in call order.
        public int sampleCount;
        public List<int> syncedLayers = new List<int>();

        /// <summary>
        /// Stays true until a stop, since no state's time advances in this stub; in Unity a clip
        /// that does not loop stops playing at its end.
        /// </summary>
        public bool isPlaying { get { return states.Any(s => s.enabled); } }

        public AnimationState this[string name] { get { return states.FirstOrDefault(s => s.name == name); } }

        public bool IsPlaying(string name)
        {
            var s = this[name];
            return s != null && s.enabled;
        }

        public bool Play()
        {
            if (clip == null)
                return false;
            if (this[clip.name] == null)
                AddClip(clip, clip.name);
            return Play(clip.name);
        }

        public bool Play(string animation)
        {
            return Play(animation, PlayMode.StopSameLayer);
        }

        public bool Play(string animation, PlayMode mode)
        {
            var s = this[animation];
            if (s == null)
                return false;
            StopOthers(s, mode);
            s.enabled = true;
            s.weight = 1f;
            return true;
        }

        public void Stop()
        {
            foreach (var s in states)
                StopState(s);
        }

        public void Stop(string name)
        {
            var s = this[name];
            if (s != null)
                StopState(s);
        }

        public void Rewind()
        {
            foreach (var s in states)
                s.time = 0f;
        }

        public void Rewind(string name)
        {
            var s = this[name];
            if (s != null)
                s.time = 0f;
        }

        /// <summary>
        /// Only counts the call; Unity's Sample applies the animations' current state to the
        /// object, which this stub does not.
        /// </summary>
        public void Sample()
        {
            sampleCount++;
        }

        // The fade itself is not simulated: the target is fully on and the others stop at once.
        public void CrossFade(string animation, float fadeLength = 0.3f, PlayMode mode = PlayMode.StopSameLayer)
        {
            var s = this[animation];
            if (s == null)
                return;
            StopOthers(s, mode);
            s.enabled = true;
            s.weight = 1f;
            s.fadeLength = fadeLength;
        }

        /// <summary>
        /// The weight is set at once here, rather than faded over fadeLength as in Unity.
        /// </summary>
        public void Blend(string animation, float targetWeight = 1f, float fadeLength = 0.3f)
        {
            var s = this[animation];
            if (s == null)
                return;
            s.enabled = true;
            s.weight = targetWeight;
            s.fadeLength = fadeLength;
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            AddClip(clip, newName, 0, 0, false);
        }

        public void AddClip(AnimationClip clip, string newName, int firstFrame, int lastFrame, bool addLoopFrame = false)
        {
            if (clip == null || newName == null)
                return;
            // A name already in use is replaced, so names stay unique.
            RemoveClip(newName);
            states.Add(new AnimationState
            {
                name = newName, clip = clip, wrapMode = clip.wrapMode,
                firstFrame = firstFrame, lastFrame = lastFrame, addLoopFrame = addLoopFrame,
            });
        }

        public void RemoveClip(AnimationClip clip)
        {
            states.RemoveAll(s => s.clip == clip);
        }

        public void RemoveClip(string clipName)
        {
            states.RemoveAll(s => s.name == clipName);
        }

        public void SyncLayer(int layer)
        {
            syncedLayers.Add(layer);
        }

        void StopOthers(AnimationState target, PlayMode mode)
        {
            foreach (var s in states)
                if (s != target && (mode == PlayMode.StopAll || s.layer == target.layer))
                    StopState(s);
        }

        static void StopState(AnimationState s)
        {
            s.enabled = false;
            s.time = 0f;
        }

        // An instantiated copy gets its own states rather than sharing the original's.
        internal override void ResetClone()
        {
            base.ResetClone();
            states = states.Select(s => s.Copy()).ToList();
            syncedLayers = new List<int>(syncedLayers);
        }
    }

    public struct MatchTargetWeightMask
    {
        public Vector3 positionXYZWeight { get; set; }
        public float rotationWeight { get; set; }

        public MatchTargetWeightMask(Vector3 positionXYZWeight, float rotationWeight)
        {
            this.positionXYZWeight = positionXYZWeight;
            this.rotationWeight = rotationWeight;
        }
    }

    public class Animator : Behaviour
    {
        // Parameters are keyed by hash, so the name and id overloads see the same values.
        Dictionary<int, object> parameters = new Dictionary<int, object>();
        Dictionary<int, float> layerWeights = new Dictionary<int, float>();
        Vector3[] ikPositions = new Vector3[4];
        Quaternion[] ikRotations = { Quaternion.identity, Quaternion.identity, Quaternion.identity, Quaternion.identity };
        float[] ikPositionWeights = new float[4];
        float[] ikRotationWeights = new float[4];

        public bool animatePhysics { get; set; }
        public bool applyRootMotion { get; set; }
        public Avatar avatar { get; set; }
        public Vector3 bodyPosition { get; set; }
        public Quaternion bodyRotation { get; set; } = Quaternion.identity;
        public AnimatorCullingMode cullingMode { get; set; }
        public float feetPivotActive { get; set; }
        public bool layersAffectMassCenter { get; set; }
        public bool logWarnings { get; set; } = true;
        public float playbackTime { get; set; }
        public float recorderStartTime { get; set; }
        public float recorderStopTime { get; set; }
        public Vector3 rootPosition { get; set; }
        public Quaternion rootRotation { get; set; } = Quaternion.identity;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public float speed { get; set; } = 1f;
        public bool stabilizeFeet { get; set; }

        // Read-backs of the look-at, match-target, target, playback and recording calls.
        public Vector3 lookAtPosition { get; private set; }
        public float lookAtWeight { get; private set; }
        public float lookAtBodyWeight { get; private set; }
        public float lookAtHeadWeight { get; private set; } = 1f;
        public float lookAtEyesWeight { get; private set; }
        public float lookAtClampWeight { get; private set; } = 0.5f;
        public bool isMatchingTarget { get; private set; }
        public Vector3 matchPosition { get; private set; }
        public Quaternion matchRotation { get; private set; } = Quaternion.identity;
        public AvatarTarget matchTargetBodyPart { get; private set; }
        public MatchTargetWeightMask matchWeightMask { get; private set; }
        public float matchStartNormalizedTime { get; private set; }
        public float matchTargetNormalizedTime { get; private set; }
        public float forcedNormalizedTime { get; private set; }
        public AvatarTarget target { get; private set; }
        public float targetNormalizedTime { get; private set; }
        public bool isInPlayback { get; private set; }
        public bool isRecording { get; private set; }
        public int recordingFrameCount { get; private set; }

        // FNV-1a over the UTF-8 bytes: stable across runs, unlike string.GetHashCode.
        public static int StringToHash(string name)
        {
            if (name == null)
                return 0;
            uint h = 2166136261;
            foreach (byte b in Encoding.UTF8.GetBytes(name))
                h = (h ^ b) * 16777619;
            return unchecked((int)h);
        }

        T Get<T>(int id)
        {
            return parameters.TryGetValue(id, out var v) && v is T t ? t : default(T);
        }

        public void SetFloat(string name, float value) { SetFloat(StringToHash(name), value); }
        public void SetFloat(int id, float value) { parameters[id] = value; }
        public void SetFloat(string name, float value, float dampTime, float deltaTime) { SetFloat(StringToHash(name), value, dampTime, deltaTime); }

        public void SetFloat(int id, float value, float dampTime, float deltaTime)
        {
            float current = GetFloat(id);
            parameters[id] = dampTime > 0f ? current + (value - current) * Math.Clamp(deltaTime / dampTime, 0f, 1f) : value;
        }

        public float GetFloat(string name) { return GetFloat(StringToHash(name)); }
        public float GetFloat(int id) { return Get<float>(id); }
        public void SetBool(string name, bool value) { SetBool(StringToHash(name), value); }
        public void SetBool(int id, bool value) { parameters[id] = value; }
        public bool GetBool(string name) { return GetBool(StringToHash(name)); }
        public bool GetBool(int id) { return Get<bool>(id); }
        public void SetInteger(string name, int value) { SetInteger(StringToHash(name), value); }
        public void SetInteger(int id, int value) { parameters[id] = value; }
        public int GetInteger(string name) { return GetInteger(StringToHash(name)); }
        public int GetInteger(int id) { return Get<int>(id); }
        public void SetVector(string name, Vector3 value) { SetVector(StringToHash(name), value); }
        public void SetVector(int id, Vector3 value) { parameters[id] = value; }
        public Vector3 GetVector(string name) { return GetVector(StringToHash(name)); }
        public Vector3 GetVector(int id) { return Get<Vector3>(id); }
        public void SetQuaternion(string name, Quaternion value) { SetQuaternion(StringToHash(name), value); }
        public void SetQuaternion(int id, Quaternion value) { parameters[id] = value; }
        public Quaternion GetQuaternion(string name) { return GetQuaternion(StringToHash(name)); }
        public Quaternion GetQuaternion(int id) { return parameters.ContainsKey(id) ? Get<Quaternion>(id) : Quaternion.identity; }

        public void SetIKPosition(AvatarIKGoal goal, Vector3 goalPosition) { ikPositions[(int)goal] = goalPosition; }
        public Vector3 GetIKPosition(AvatarIKGoal goal) { return ikPositions[(int)goal]; }
        public void SetIKRotation(AvatarIKGoal goal, Quaternion goalRotation) { ikRotations[(int)goal] = goalRotation; }
        public Quaternion GetIKRotation(AvatarIKGoal goal) { return ikRotations[(int)goal]; }
        public void SetIKPositionWeight(AvatarIKGoal goal, float value) { ikPositionWeights[(int)goal] = value; }
        public float GetIKPositionWeight(AvatarIKGoal goal) { return ikPositionWeights[(int)goal]; }
        public void SetIKRotationWeight(AvatarIKGoal goal, float value) { ikRotationWeights[(int)goal] = value; }
        public float GetIKRotationWeight(AvatarIKGoal goal) { return ikRotationWeights[(int)goal]; }

        public void SetLookAtPosition(Vector3 lookAtPosition) { this.lookAtPosition = lookAtPosition; }

        public void SetLookAtWeight(float weight, float bodyWeight = 0f, float headWeight = 1f, float eyesWeight = 0f, float clampWeight = 0.5f)
        {
            lookAtWeight = weight;
            lookAtBodyWeight = bodyWeight;
            lookAtHeadWeight = headWeight;
            lookAtEyesWeight = eyesWeight;
            lookAtClampWeight = clampWeight;
        }

        public void SetLayerWeight(int layerIndex, float weight) { layerWeights[layerIndex] = weight; }
        public float GetLayerWeight(int layerIndex) { return layerWeights.TryGetValue(layerIndex, out var w) ? w : layerIndex == 0 ? 1f : 0f; }

        public void MatchTarget(Vector3 matchPosition, Quaternion matchRotation, AvatarTarget targetBodyPart, MatchTargetWeightMask weightMask, float startNormalizedTime, float targetNormalizedTime = 1f)
        {
            isMatchingTarget = true;
            this.matchPosition = matchPosition;
            this.matchRotation = matchRotation;
            matchTargetBodyPart = targetBodyPart;
            matchWeightMask = weightMask;
            matchStartNormalizedTime = startNormalizedTime;
            matchTargetNormalizedTime = targetNormalizedTime;
        }

        // Completing jumps straight to the target, as no animation time passes here.
        public void InterruptMatchTarget(bool completeMatch = true)
        {
            if (isMatchingTarget && completeMatch)
            {
                rootPosition = matchPosition;
                rootRotation = matchRotation;
            }
            isMatchingTarget = false;
        }

        public void ForceStateNormalizedTime(float normalizedTime) { forcedNormalizedTime = normalizedTime; }

        public void SetTarget(AvatarTarget targetIndex, float targetNormalizedTime)
        {
            target = targetIndex;
            this.targetNormalizedTime = targetNormalizedTime;
        }

        public void StartPlayback() { isInPlayback = true; }
        public void StopPlayback() { isInPlayback = false; }

        public void StartRecording(int frameCount)
        {
            isRecording = true;
            recordingFrameCount = frameCount;
        }

        public void StopRecording() { isRecording = false; }

        // An instantiated copy gets its own parameters and weights rather than sharing the original's.
        internal override void ResetClone()
        {
            base.ResetClone();
            parameters = new Dictionary<int, object>(parameters);
            layerWeights = new Dictionary<int, float>(layerWeights);
            ikPositions = (Vector3[])ikPositions.Clone();
            ikRotations = (Quaternion[])ikRotations.Clone();
            ikPositionWeights = (float[])ikPositionWeights.Clone();
            ikRotationWeights = (float[])ikRotationWeights.Clone();
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool isPlaying { get; private set; }

        /// <summary>
        /// Nothing plays out here, so isPlaying stays true until Stop; in Unity it turns false when
        /// a clip that does not loop reaches its end.
        /// </summary>
        public void Play() { isPlaying = clip != null; }
        public void Stop() { isPlaying = false; }
    }
}
