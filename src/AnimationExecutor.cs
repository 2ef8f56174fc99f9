/*
 * Applies a configured list of steps to one Animation component when the action runs. Each row of
 * itemTable says whether it is a method call or a property assignment, holds an integer that picks
 * the member, and holds an itemNumber that links it to one argument entry. Argument values live in
 * typed lists, one per argument shape, and each entry carries a uin. DoAction walks the rows in
 * order, finds the first entry in the matching list whose uin equals the row's itemNumber, and
 * calls or assigns the member with that entry's values. A row with no matching entry, or with a
 * member number that has no case, does nothing.
 */
using UnityEngine;

using System.Collections.Generic;

using ACCESS;
using ACCESS.Action;
using ACCESS.Attributes;
using ACCESS.Message;

[Group("Animation")]
public class AnimationExecutor : AccessActionBase
{
	/// <summary>
	/// Every row that finds its entry calls into this component, so it must be assigned before
	/// DoAction runs such a row. Nothing in this class fills it in.
	/// </summary>
	[SerializeField]private Animation targetAnimation;
	
    /// <summary>
    /// One step of the sequence. Its position in itemTable decides when it runs relative to the
    /// other steps.
    /// </summary>
    [System.Serializable]
    private class ItemTable
    {
        /// <summary>
        /// Selects the switch case, and with it both the Animation member and the argument list
        /// that is searched. A value with no case skips the row silently.
        /// </summary>
        public int itemNameUin = 0;
        /// <summary>
        /// Key matched against the uin of entries in the list the chosen member uses. Only the
        /// first entry with an equal uin is used.
        /// </summary>
        public int itemNumber = 0;
        public bool zeroArgsCount = false;
        /// <summary>
        /// True sends the row to the method-call switch and false to the property switch, so a
        /// given itemNameUin is looked up in only one of them.
        /// </summary>
        public bool method = false;
        public bool opened = false;
    }

    /// <summary>
    /// Steps run front to back on every DoAction. With an empty list the action does nothing.
    /// </summary>
    [SerializeField]private List<ItemTable> itemTable = new List<ItemTable>();

    private int[] ObjectUins = new int[]{488487207, 1833442236, 1283976420, -1643776482, -235534990, 1442042117, -324044266, 1222163956, 1224006077, -1183180806, 340596322, 1645277615, -1267595847, 1307693334, 1438555661, 1542766024, -2136608497, -1100932935, -198766685, -132634690, 1790516659, -328993275, -850919343, -1157514894};

    /// <summary>
    /// Property values are kept in one list per property. Each entry holds one value plus the uin
    /// that rows point at.
    /// </summary>
    [SerializeField]private List<VariableDataBoolanimatePhysics> VariableDataBoolanimatePhysicsItems = new List<VariableDataBoolanimatePhysics>();
    
    [SerializeField]private List<VariableDataAnimationClipclip> VariableDataAnimationClipclipItems = new List<VariableDataAnimationClipclip>();
    
    [SerializeField]private List<VariableDataAnimationCullingTypecullingType> VariableDataAnimationCullingTypecullingTypeItems = new List<VariableDataAnimationCullingTypecullingType>();
    
    [SerializeField]private List<VariableDataBoolenabled> VariableDataBoolenabledItems = new List<VariableDataBoolenabled>();
    
    /// <summary>
    /// Bounds values are copied into localBounds exactly as stored, with no check here.
    /// </summary>
    [SerializeField]private List<VariableDataBoundslocalBounds> VariableDataBoundslocalBoundsItems = new List<VariableDataBoundslocalBounds>();
    
    [SerializeField]private List<VariableDataBoolplayAutomatically> VariableDataBoolplayAutomaticallyItems = new List<VariableDataBoolplayAutomatically>();
    
    [SerializeField]private List<VariableDataWrapModewrapMode> VariableDataWrapModewrapModeItems = new List<VariableDataWrapModewrapMode>();
    

    /// <summary>
    /// Holds one value for animatePhysics. Its uin is hidden in the Inspector, so only the value is
    /// edited there.
    /// </summary>
    [System.Serializable]
    private class VariableDataBoolanimatePhysics
    {
        /// <summary>
        /// Link key compared with ItemTable.itemNumber. Keep it distinct within this list, because
        /// a second entry with the same uin is never reached.
        /// </summary>
        [HideInInspector]public int uin = 0;
        		public bool animatePhysics = false;
    }
    
    [System.Serializable]
    private class VariableDataAnimationClipclip
    {
        [HideInInspector]public int uin = 0;
        		/// <summary>
        		/// A null clip is assigned as it stands when a row selects this entry.
        		/// </summary>
        		public AnimationClip clip = null;
    }
    
    [System.Serializable]
    private class VariableDataAnimationCullingTypecullingType
    {
        [HideInInspector]public int uin = 0;
        		public AnimationCullingType cullingType;
    }
    
    [System.Serializable]
    private class VariableDataBoolenabled
    {
        [HideInInspector]public int uin = 0;
        		public bool enabled = false;
    }
    
    [System.Serializable]
    private class VariableDataBoundslocalBounds
    {
        [HideInInspector]public int uin = 0;
        		public Bounds localBounds;
    }
    
    [System.Serializable]
    private class VariableDataBoolplayAutomatically
    {
        [HideInInspector]public int uin = 0;
        		public bool playAutomatically = false;
    }
    
    [System.Serializable]
    private class VariableDataWrapModewrapMode
    {
        [HideInInspector]public int uin = 0;
        		public WrapMode wrapMode;
    }
    

    /// <summary>
    /// Carries no values. A parameterless method still needs an entry whose uin matches its row, or
    /// the call is skipped.
    /// </summary>
    [System.Serializable]
    private class MethodArgument
    {
        [HideInInspector]public int uin = 0;
        
    }
    
    /// <summary>
    /// Shared by both the Stop(name) and the Rewind(name) rows, so two rows with the same
    /// itemNumber read the same name.
    /// </summary>
    [System.Serializable]
    private class MethodArgumentStringname
    {
        [HideInInspector]public int uin = 0;
        		public string name;
    }
    
    /// <summary>
    /// Arguments for the three-parameter CrossFade. fadeLength starts at 0 and is passed unchanged
    /// if left unedited.
    /// </summary>
    [System.Serializable]
    private class MethodArgumentStringanimationFloatfadeLengthPlayModemode
    {
        [HideInInspector]public int uin = 0;
        		public string animation;
		public float fadeLength = 0;
		public PlayMode mode;
    }
    
    [System.Serializable]
    private class MethodArgumentStringanimationFloatfadeLength
    {
        [HideInInspector]public int uin = 0;
        		public string animation;
		public float fadeLength = 0;
    }
    
    /// <summary>
    /// Shared by the one-argument CrossFade and Blend rows. One entry can serve both if their rows
    /// share an itemNumber.
    /// </summary>
    [System.Serializable]
    private class MethodArgumentStringanimation
    {
        [HideInInspector]public int uin = 0;
        		public string animation;
    }
    
    /// <summary>
    /// Arguments for the three-parameter Blend. The weight and fade values go straight to Blend.
    /// </summary>
    [System.Serializable]
    private class MethodArgumentStringanimationFloattargetWeightFloatfadeLength
    {
        [HideInInspector]public int uin = 0;
        		public string animation;
		public float targetWeight = 0;
		public float fadeLength = 0;
    }
    
    [System.Serializable]
    private class MethodArgumentStringanimationFloattargetWeight
    {
        [HideInInspector]public int uin = 0;
        		public string animation;
		public float targetWeight = 0;
    }
    
    [System.Serializable]
    private class MethodArgumentAnimationClipclipStringnewName
    {
        [HideInInspector]public int uin = 0;
        		public AnimationClip clip = null;
		public string newName;
    }
    
    /// <summary>
    /// Arguments for the five-parameter AddClip. firstFrame and lastFrame are passed through with
    /// no range check here.
    /// </summary>
    [System.Serializable]
    private class MethodArgumentAnimationClipclipStringnewNameIntfirstFrameIntlastFrameBooladdLoopFrame
    {
        [HideInInspector]public int uin = 0;
        		public AnimationClip clip = null;
		public string newName;
		public int firstFrame = 0;
		public int lastFrame = 0;
		public bool addLoopFrame = false;
    }
    
    /// <summary>
    /// Same as the type above but without addLoopFrame, for the four-parameter AddClip.
    /// </summary>
    [System.Serializable]
    private class MethodArgumentAnimationClipclipStringnewNameIntfirstFrameIntlastFrame
    {
        [HideInInspector]public int uin = 0;
        		public AnimationClip clip = null;
		public string newName;
		public int firstFrame = 0;
		public int lastFrame = 0;
    }
    
    [System.Serializable]
    private class MethodArgumentAnimationClipclip
    {
        [HideInInspector]public int uin = 0;
        		public AnimationClip clip = null;
    }
    
    /// <summary>
    /// Removes a clip by name. The separate clip-reference form uses
    /// MethodArgumentAnimationClipclip.
    /// </summary>
    [System.Serializable]
    private class MethodArgumentStringclipName
    {
        [HideInInspector]public int uin = 0;
        		public string clipName;
    }
    
    [System.Serializable]
    private class MethodArgumentIntlayer
    {
        [HideInInspector]public int uin = 0;
        		public int layer = 0;
    }
    

    /// <summary>
    /// Search list for the Stop(), Rewind() and Sample() rows. One set of keys serves all three
    /// methods.
    /// </summary>
    [SerializeField]private List<MethodArgument> MethodArgumentItems = new List<MethodArgument>();
    
    [SerializeField]private List<MethodArgumentStringname> MethodArgumentStringnameItems = new List<MethodArgumentStringname>();
    
    [SerializeField]private List<MethodArgumentStringanimationFloatfadeLengthPlayModemode> MethodArgumentStringanimationFloatfadeLengthPlayModemodeItems = new List<MethodArgumentStringanimationFloatfadeLengthPlayModemode>();
    
    [SerializeField]private List<MethodArgumentStringanimationFloatfadeLength> MethodArgumentStringanimationFloatfadeLengthItems = new List<MethodArgumentStringanimationFloatfadeLength>();
    
    /// <summary>
    /// Search list for both the CrossFade(animation) and Blend(animation) rows.
    /// </summary>
    [SerializeField]private List<MethodArgumentStringanimation> MethodArgumentStringanimationItems = new List<MethodArgumentStringanimation>();
    
    [SerializeField]private List<MethodArgumentStringanimationFloattargetWeightFloatfadeLength> MethodArgumentStringanimationFloattargetWeightFloatfadeLengthItems = new List<MethodArgumentStringanimationFloattargetWeightFloatfadeLength>();
    
    [SerializeField]private List<MethodArgumentStringanimationFloattargetWeight> MethodArgumentStringanimationFloattargetWeightItems = new List<MethodArgumentStringanimationFloattargetWeight>();
    
    /// <summary>
    /// The three AddClip forms each search their own list, so an entry added to one list is never
    /// seen by rows of another form.
    /// </summary>
    [SerializeField]private List<MethodArgumentAnimationClipclipStringnewName> MethodArgumentAnimationClipclipStringnewNameItems = new List<MethodArgumentAnimationClipclipStringnewName>();
    
    [SerializeField]private List<MethodArgumentAnimationClipclipStringnewNameIntfirstFrameIntlastFrameBooladdLoopFrame> MethodArgumentAnimationClipclipStringnewNameIntfirstFrameIntlastFrameBooladdLoopFrameItems = new List<MethodArgumentAnimationClipclipStringnewNameIntfirstFrameIntlastFrameBooladdLoopFrame>();
    
    [SerializeField]private List<MethodArgumentAnimationClipclipStringnewNameIntfirstFrameIntlastFrame> MethodArgumentAnimationClipclipStringnewNameIntfirstFrameIntlastFrameItems = new List<MethodArgumentAnimationClipclipStringnewNameIntfirstFrameIntlastFrame>();
    
    [SerializeField]private List<MethodArgumentAnimationClipclip> MethodArgumentAnimationClipclipItems = new List<MethodArgumentAnimationClipclip>();
    
    [SerializeField]private List<MethodArgumentStringclipName> MethodArgumentStringclipNameItems = new List<MethodArgumentStringclipName>();
    
    [SerializeField]private List<MethodArgumentIntlayer> MethodArgumentIntlayerItems = new List<MethodArgumentIntlayer>();
    
    #region ACTION_METHODS
    /// <summary>
    /// Ignores data and works only from the serialized fields. Example: a row with method true,
    /// itemNumber 3, and the itemNameUin of the two-argument CrossFade case, where that list holds
    /// entries with uin 1 and 3. At k=0 the uin does not match; at k=1 it does, so
    /// CrossFade(animation, fadeLength) runs once and the next row follows.
    /// </summary>
    public override void DoAction(params object[] data)
    {
        // The row count is read into i once, before the loop starts. The loop body never changes
        // itemTable.
        for (int i = itemTable.Count, j = 0; j < i; j++)
        {
            ItemTable _item = itemTable[j];
            // Row order is kept across both branches. A property row placed before a CrossFade row
            // is applied before that fade starts.
            if (_item.method)
            {
                // Each case scans its own list and stops at the first match. The inner break
                // leaves only the for loop; the break that follows ends the switch case.
                switch (_item.itemNameUin)
                {

                    case 1790516659:
                        // The entry holds no values. Its only role is to let this row's itemNumber
                        // match, after which the parameterless Stop runs.
                        for (int k = 0, l = MethodArgumentItems.Count; k < l; k++)
                        {
                            if (MethodArgumentItems[k].uin == _item.itemNumber)
					        {
						        targetAnimation.Stop();
						        break;
					        }
                        }
                        break;

                    case -328993275:
					    // With no entry matching, Stop is not called at all, rather than being
					    // called with an empty name.
					    for (int k = 0, l = MethodArgumentStringnameItems.Count; k < l; k++)
					    {
						    if (MethodArgumentStringnameItems[k].uin == _item.itemNumber)
						    {
							    targetAnimation.Stop(MethodArgumentStringnameItems[k].name);
							    break;
						    }
					    }
	                break;

                    case -198766685:
					    // Reads the same list as the Stop(name) case above, so an entry's name can
					    // drive both rows.
					    for (int k = 0, l = MethodArgumentStringnameItems.Count; k < l; k++)
					    {
						    if (MethodArgumentStringnameItems[k].uin == _item.itemNumber)
						    {
							    targetAnimation.Rewind(MethodArgumentStringnameItems[k].name);
							    break;
						    }
					    }
	                break;

                    case -1100932935:
                        // Same matching rule as the parameterless Stop case, over the same
                        // MethodArgumentItems list.
                        for (int k = 0, l = MethodArgumentItems.Count; k < l; k++)
                        {
                            if (MethodArgumentItems[k].uin == _item.itemNumber)
					        {
						        targetAnimation.Rewind();
						        break;
					        }
                        }
                        break;

                    case -132634690:
                        // Also keyed on MethodArgumentItems. A matching entry is all Sample needs
                        // before it is called with no arguments.
                        for (int k = 0, l = MethodArgumentItems.Count; k < l; k++)
                        {
                            if (MethodArgumentItems[k].uin == _item.itemNumber)
					        {
						        targetAnimation.Sample();
						        break;
					        }
                        }
                        break;

                    case 1438555661:
					    // Passes all three stored values, so the entry's mode is used as it
					    // stands.
					    for (int k = 0, l = MethodArgumentStringanimationFloatfadeLengthPlayModemodeItems.Count; k < l; k++)
					    {
						    if (MethodArgumentStringanimationFloatfadeLengthPlayModemodeItems[k].uin == _item.itemNumber)
						    {
							    targetAnimation.CrossFade(MethodArgumentStringanimationFloatfadeLengthPlayModemodeItems[k].animation, MethodArgumentStringanimationFloatfadeLengthPlayModemodeItems[k].fadeLength, MethodArgumentStringanimationFloatfadeLengthPlayModemodeItems[k].mode);
							    break;
						    }
					    }
	                break;

                    case 1307693334:
					    // Two-argument CrossFade, taking the name and fadeLength from the entry.
					    for (int k = 0, l = MethodArgumentStringanimationFloatfadeLengthItems.Count; k < l; k++)
					    {
						    if (MethodArgumentStringanimationFloatfadeLengthItems[k].uin == _item.itemNumber)
						    {
							    targetAnimation.CrossFade(MethodArgumentStringanimationFloatfadeLengthItems[k].animation, MethodArgumentStringanimationFloatfadeLengthItems[k].fadeLength);
							    break;
						    }
					    }
	                break;

                    case -1267595847:
					    // One-argument CrossFade. It shares its list with the one-argument Blend
					    // case below.
					    for (int k = 0, l = MethodArgumentStringanimationItems.Count; k < l; k++)
					    {
						    if (MethodArgumentStringanimationItems[k].uin == _item.itemNumber)
						    {
							    targetAnimation.CrossFade(MethodArgumentStringanimationItems[k].animation);
							    break;
						    }
					    }
	                break;

                    case 1645277615:
					    // Three-argument Blend, taking name, targetWeight and fadeLength from the
					    // entry.
					    for (int k = 0, l = MethodArgumentStringanimationFloattargetWeightFloatfadeLengthItems.Count; k < l; k++)
					    {
						    if (MethodArgumentStringanimationFloattargetWeightFloatfadeLengthItems[k].uin == _item.itemNumber)
						    {
							    targetAnimation.Blend(MethodArgumentStringanimationFloattargetWeightFloatfadeLengthItems[k].animation, MethodArgumentStringanimationFloattargetWeightFloatfadeLengthItems[k].targetWeight, MethodArgumentStringanimationFloattargetWeightFloatfadeLengthItems[k].fadeLength);
							    break;
						    }
					    }
	                break;

                    case 340596322:
					    // Two-argument Blend. Any fade length comes from the Animation method's
					    // own default, not from this entry.
					    for (int k = 0, l = MethodArgumentStringanimationFloattargetWeightItems.Count; k < l; k++)
					    {
						    if (MethodArgumentStringanimationFloattargetWeightItems[k].uin == _item.itemNumber)
						    {
							    targetAnimation.Blend(MethodArgumentStringanimationFloattargetWeightItems[k].animation, MethodArgumentStringanimationFloattargetWeightItems[k].targetWeight);
							    break;
						    }
					    }
	                break;

                    case -1183180806:
					    // One-argument Blend, reading the same entries as the one-argument
					    // CrossFade case.
					    for (int k = 0, l = MethodArgumentStringanimationItems.Count; k < l; k++)
					    {
						    if (MethodArgumentStringanimationItems[k].uin == _item.itemNumber)
						    {
							    targetAnimation.Blend(MethodArgumentStringanimationItems[k].animation);
							    break;
						    }
					    }
	                break;

                    case -324044266:
					    // Adds the entry's clip under newName. Running the action again adds it
					    // again.
					    for (int k = 0, l = MethodArgumentAnimationClipclipStringnewNameItems.Count; k < l; k++)
					    {
						    if (MethodArgumentAnimationClipclipStringnewNameItems[k].uin == _item.itemNumber)
						    {
							    targetAnimation.AddClip(MethodArgumentAnimationClipclipStringnewNameItems[k].clip, MethodArgumentAnimationClipclipStringnewNameItems[k].newName);
							    break;
						    }
					    }
	                break;

                    case 1224006077:
					    // Frame range plus loop-frame flag, all passed from the entry to the
					    // five-parameter AddClip.
					    for (int k = 0, l = MethodArgumentAnimationClipclipStringnewNameIntfirstFrameIntlastFrameBooladdLoopFrameItems.Count; k < l; k++)
					    {
						    if (MethodArgumentAnimationClipclipStringnewNameIntfirstFrameIntlastFrameBooladdLoopFrameItems[k].uin == _item.itemNumber)
						    {
							    targetAnimation.AddClip(MethodArgumentAnimationClipclipStringnewNameIntfirstFrameIntlastFrameBooladdLoopFrameItems[k].clip, MethodArgumentAnimationClipclipStringnewNameIntfirstFrameIntlastFrameBooladdLoopFrameItems[k].newName, MethodArgumentAnimationClipclipStringnewNameIntfirstFrameIntlastFrameBooladdLoopFrameItems[k].firstFrame, MethodArgumentAnimationClipclipStringnewNameIntfirstFrameIntlastFrameBooladdLoopFrameItems[k].lastFrame, MethodArgumentAnimationClipclipStringnewNameIntfirstFrameIntlastFrameBooladdLoopFrameItems[k].addLoopFrame);
							    break;
						    }
					    }
	                break;

                    case 1222163956:
					    // Frame range without the loop flag, for the four-parameter AddClip.
					    for (int k = 0, l = MethodArgumentAnimationClipclipStringnewNameIntfirstFrameIntlastFrameItems.Count; k < l; k++)
					    {
						    if (MethodArgumentAnimationClipclipStringnewNameIntfirstFrameIntlastFrameItems[k].uin == _item.itemNumber)
						    {
							    targetAnimation.AddClip(MethodArgumentAnimationClipclipStringnewNameIntfirstFrameIntlastFrameItems[k].clip, MethodArgumentAnimationClipclipStringnewNameIntfirstFrameIntlastFrameItems[k].newName, MethodArgumentAnimationClipclipStringnewNameIntfirstFrameIntlastFrameItems[k].firstFrame, MethodArgumentAnimationClipclipStringnewNameIntfirstFrameIntlastFrameItems[k].lastFrame);
							    break;
						    }
					    }
	                break;

                    case 1542766024:
					    // Removes by clip reference. The name-based removal is the next case.
					    for (int k = 0, l = MethodArgumentAnimationClipclipItems.Count; k < l; k++)
					    {
						    if (MethodArgumentAnimationClipclipItems[k].uin == _item.itemNumber)
						    {
							    targetAnimation.RemoveClip(MethodArgumentAnimationClipclipItems[k].clip);
							    break;
						    }
					    }
	                break;

                    case -2136608497:
					    // Removes by the entry's clipName string.
					    for (int k = 0, l = MethodArgumentStringclipNameItems.Count; k < l; k++)
					    {
						    if (MethodArgumentStringclipNameItems[k].uin == _item.itemNumber)
						    {
							    targetAnimation.RemoveClip(MethodArgumentStringclipNameItems[k].clipName);
							    break;
						    }
					    }
	                break;

                    case -850919343:
					    // Passes the entry's layer number to SyncLayer without validation here.
					    for (int k = 0, l = MethodArgumentIntlayerItems.Count; k < l; k++)
					    {
						    if (MethodArgumentIntlayerItems[k].uin == _item.itemNumber)
						    {
							    targetAnimation.SyncLayer(MethodArgumentIntlayerItems[k].layer);
							    break;
						    }
					    }
	                break;
                }
            }
            else
            {
                // Property rows assign the entry's value to one Animation property. Because rows
                // run in order, a later row for the same property overrides an earlier one within
                // the same call.
                switch (_item.itemNameUin)
                {
                    case 1283976420:
					    // Scans for the first entry with a matching uin, then assigns its
					    // animatePhysics value.
					    for (int k = 0, l = VariableDataBoolanimatePhysicsItems.Count; k < l; k++)
					    {
						    if (VariableDataBoolanimatePhysicsItems[k].uin ==_item.itemNumber)
						    {
							    targetAnimation.animatePhysics =VariableDataBoolanimatePhysicsItems[k].animatePhysics;
							    break;
						    }
					    }break;
                    case 488487207:
					    // Replaces the default clip with the entry's clip, null included.
					    for (int k = 0, l = VariableDataAnimationClipclipItems.Count; k < l; k++)
					    {
						    if (VariableDataAnimationClipclipItems[k].uin ==_item.itemNumber)
						    {
							    targetAnimation.clip =VariableDataAnimationClipclipItems[k].clip;
							    break;
						    }
					    }break;
                    case 1833442236:
					    // Assigns the entry's cullingType value.
					    for (int k = 0, l = VariableDataAnimationCullingTypecullingTypeItems.Count; k < l; k++)
					    {
						    if (VariableDataAnimationCullingTypecullingTypeItems[k].uin ==_item.itemNumber)
						    {
							    targetAnimation.cullingType =VariableDataAnimationCullingTypecullingTypeItems[k].cullingType;
							    break;
						    }
					    }break;
                    case -1157514894:
					    // Turns the component on or off with the entry's enabled value. Later rows
					    // still run against the same component after this.
					    for (int k = 0, l = VariableDataBoolenabledItems.Count; k < l; k++)
					    {
						    if (VariableDataBoolenabledItems[k].uin ==_item.itemNumber)
						    {
							    targetAnimation.enabled =VariableDataBoolenabledItems[k].enabled;
							    break;
						    }
					    }break;
                    case -235534990:
					    // Copies the whole Bounds value from the entry.
					    for (int k = 0, l = VariableDataBoundslocalBoundsItems.Count; k < l; k++)
					    {
						    if (VariableDataBoundslocalBoundsItems[k].uin ==_item.itemNumber)
						    {
							    targetAnimation.localBounds =VariableDataBoundslocalBoundsItems[k].localBounds;
							    break;
						    }
					    }break;
                    case -1643776482:
					    // Assigns the entry's playAutomatically value.
					    for (int k = 0, l = VariableDataBoolplayAutomaticallyItems.Count; k < l; k++)
					    {
						    if (VariableDataBoolplayAutomaticallyItems[k].uin ==_item.itemNumber)
						    {
							    targetAnimation.playAutomatically =VariableDataBoolplayAutomaticallyItems[k].playAutomatically;
							    break;
						    }
					    }break;
                    case 1442042117:
					    // Assigns the entry's wrapMode value.
					    for (int k = 0, l = VariableDataWrapModewrapModeItems.Count; k < l; k++)
					    {
						    if (VariableDataWrapModewrapModeItems[k].uin ==_item.itemNumber)
						    {
							    targetAnimation.wrapMode =VariableDataWrapModewrapModeItems[k].wrapMode;
							    break;
						    }
					    }break;
                }
            }
        }
    }
	#endregion
}
