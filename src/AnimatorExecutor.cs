/*
 * Applies a configured sequence of Animator parameter writes, property assignments and method
 * calls to one Animator each time the action runs. The itemTable list holds the ordered steps.
 * Each step's method flag picks one of two switches: Animator method calls or Animator property
 * assignments. Its itemNameUin picks the case, and its itemNumber picks which argument record that
 * case uses. Every case owns a serialized list of small argument records, and DoAction passes the
 * fields of the first record whose uin equals the step's itemNumber to the Animator. Steps run in
 * list order, and a step whose keys match nothing has no effect.
 */
using UnityEngine;
using System.Collections.Generic;
using ACCESS.Action;
using ACCESS.Attributes;

/// <summary>
/// Tags the executor with the group name Animator through the Group attribute. DoAction takes its
/// inputs from the serialized fields below, not from the values passed to it.
/// </summary>
[Group("Animator")]
public class AnimatorExecutor : AccessActionBase {
  /// <summary>
  /// One step of the sequence. Instances are serialized inside itemTable and read in order by
  /// DoAction.
  /// </summary>
  [System.Serializable]
  class ItemTable {
    /// <summary>
    /// Compared against the case labels of the switch that the method flag selects. A value with no
    /// matching label in that switch makes the step do nothing.
    /// </summary>
    public int itemNameUin;
    /// <summary>
    /// Key looked up among the uin values of the argument list owned by the selected case. Only the
    /// first record whose uin equals this value is applied.
    /// </summary>
    public int itemNumber;
    public bool zeroArgsCount;
    /// <summary>
    /// True sends the step to the method-call switch and false sends it to the property switch. The
    /// two switches share no labels, so a label given with the wrong flag matches nothing and the
    /// step is skipped.
    /// </summary>
    public bool method;
    public bool opened;

    /// <summary>
    /// Leaves every field at its default: 0 for the integers and false for the flags.
    /// </summary>
    public ItemTable() {

    }
  }

  /// <summary>
  /// The single Animator that every step acts on. It must be assigned before DoAction reaches a
  /// matching record, or that call throws and the remaining steps of the run are not executed.
  /// </summary>
  [SerializeField]
  private Animator targetAnimator;

  /// <summary>
  /// Ordered steps for DoAction. An empty list makes DoAction return without touching the Animator.
  /// </summary>
  [SerializeField]
  List<ItemTable> itemTable = new List<ItemTable>();

  //ObjectUins
  int[] ObjectUins = {485182534,1481187318,1559309573,1277041329,163376809,-235597830,508141855,-1141563486,1235873534,-1275466157,1481436941,-262973423,-1574979851,-183871405,1504910879,27901163,-78843469,-988133812,99744472,-1228424166,-235555230,716986399,497199605,312668083,-1138758746,-1516102928,89384536,-1129115922,1176150554,-1840647696,1408275435,1408587815,-98624994,1290974191,1230560287,87644348,1277697705,-285552102,1480375301,446086382,508304023,-168471626,1425076659,721088491,437853946,32439029,820965370,-347712713,1240455862,-1239516646,-1443828663};

  /// <summary>
  /// The field initializers have already given every argument list an empty instance by the time
  /// this body runs, so a freshly built executor holds no steps and no records.
  /// </summary>
  public AnimatorExecutor() {
  }

  /// <summary>
  /// Walks itemTable from first to last and applies each step immediately, so a later step can
  /// overwrite what an earlier one set. For example, two property steps that both reach the speed
  /// case leave the speed of the later one. A step with method true, itemNameUin 89384536 and
  /// itemNumber 7 scans MethodArgumentStringnameFloatvalueItems. If that list holds records with
  /// uin 3 and 7, it calls SetFloat with the name and value of the second record. Nothing is
  /// returned and no state is kept between calls.
  /// </summary>
  public override void DoAction(params object[] data) {
    // The step count is read once before the loop starts.
    int count = itemTable.Count;
    for(int i = 0; i < count; i++) {
      // The step is read by reference. DoAction only reads its fields and never changes them.
      ItemTable item = itemTable[i];
      // Chooses between the two switches. The first switch calls Animator methods and the second
      // assigns Animator properties.
      if(item.method) {
        // Each section below follows the same pattern: read the owning list's count, scan for the
        // first record whose uin equals item.itemNumber, apply that record, then leave both the
        // scan and the switch.
        switch(item.itemNameUin) {
          // Case that calls SetFloat with a parameter name and a float value taken from
          // MethodArgumentStringnameFloatvalueItems.
          case 89384536:
            // All switch sections share one scope in C#, so each section's count variable needs a
            // distinct name. The Items1, Items2 and Items3 suffixes further down exist for that
            // reason, and a new case must also use a fresh name.
            int MethodArgumentStringnameFloatvalueItemsLength = 0;
            MethodArgumentStringnameFloatvalueItemsLength = MethodArgumentStringnameFloatvalueItems.Count;
            // Linear scan in list order. An empty list, or one with no matching uin, leaves the
            // Animator untouched for this step.
            for(int index = 0; index < MethodArgumentStringnameFloatvalueItemsLength; index++) {
              // Plain integer equality. If two records share a uin, the one nearer the start of
              // the list is always the one used.
              if(MethodArgumentStringnameFloatvalueItems[index].uin == item.itemNumber) {
                // The string name is passed to the Animator exactly as stored in the record.
                targetAnimator.SetFloat(MethodArgumentStringnameFloatvalueItems[index].name, MethodArgumentStringnameFloatvalueItems[index].value);
                // Leaves only the inner scan loop. The switch section still needs its own break
                // below.
                break;
              }
            }
            // C# forbids falling through to the next section, so every case ends with this break,
            // and the outer loop then moves to the next step.
            break;
          // Case for the damped SetFloat overload keyed by name. Unity moves the parameter part of
          // the way toward value using dampTime and deltaTime, so one DoAction run applies one
          // damping step rather than the final value.
          case -1129115922:
            int MethodArgumentStringnameFloatvalueFloatdampTimeFloatdeltaTimeItemsLength = 0;
            MethodArgumentStringnameFloatvalueFloatdampTimeFloatdeltaTimeItemsLength = MethodArgumentStringnameFloatvalueFloatdampTimeFloatdeltaTimeItems.Count;
            for(int index = 0; index < MethodArgumentStringnameFloatvalueFloatdampTimeFloatdeltaTimeItemsLength; index++) {
              if(MethodArgumentStringnameFloatvalueFloatdampTimeFloatdeltaTimeItems[index].uin == item.itemNumber) {
                // deltaTime is the stored record value and not the frame time, so repeated runs
                // advance the damping by the same amount each time.
                targetAnimator.SetFloat(MethodArgumentStringnameFloatvalueFloatdampTimeFloatdeltaTimeItems[index].name, MethodArgumentStringnameFloatvalueFloatdampTimeFloatdeltaTimeItems[index].value, MethodArgumentStringnameFloatvalueFloatdampTimeFloatdeltaTimeItems[index].dampTime, MethodArgumentStringnameFloatvalueFloatdampTimeFloatdeltaTimeItems[index].deltaTime);
                break;
              }
            }
            break;
          // Case for SetFloat keyed by an integer parameter id instead of a name. Records for this
          // case live in their own list, separate from the by-name records.
          case -1138758746:
            int MethodArgumentIntidFloatvalueItemsLength = 0;
            MethodArgumentIntidFloatvalueItemsLength = MethodArgumentIntidFloatvalueItems.Count;
            for(int index = 0; index < MethodArgumentIntidFloatvalueItemsLength; index++) {
              if(MethodArgumentIntidFloatvalueItems[index].uin == item.itemNumber) {
                // The id is passed unchanged, so it must be the integer id the Animator uses for
                // the parameter.
                targetAnimator.SetFloat(MethodArgumentIntidFloatvalueItems[index].id, MethodArgumentIntidFloatvalueItems[index].value);
                break;
              }
            }
            break;
          // Damped SetFloat keyed by integer id. It has the same one-step damping behaviour as the
          // by-name damped case.
          case -1516102928:
            int MethodArgumentIntidFloatvalueFloatdampTimeFloatdeltaTimeItemsLength = 0;
            MethodArgumentIntidFloatvalueFloatdampTimeFloatdeltaTimeItemsLength = MethodArgumentIntidFloatvalueFloatdampTimeFloatdeltaTimeItems.Count;
            for(int index = 0; index < MethodArgumentIntidFloatvalueFloatdampTimeFloatdeltaTimeItemsLength; index++) {
              if(MethodArgumentIntidFloatvalueFloatdampTimeFloatdeltaTimeItems[index].uin == item.itemNumber) {
                targetAnimator.SetFloat(MethodArgumentIntidFloatvalueFloatdampTimeFloatdeltaTimeItems[index].id, MethodArgumentIntidFloatvalueFloatdampTimeFloatdeltaTimeItems[index].value, MethodArgumentIntidFloatvalueFloatdampTimeFloatdeltaTimeItems[index].dampTime, MethodArgumentIntidFloatvalueFloatdampTimeFloatdeltaTimeItems[index].deltaTime);
                break;
              }
            }
            break;
          // Case that calls SetBool by parameter name with the stored bool value.
          case 312668083:
            int MethodArgumentStringnameBoolvalueItemsLength = 0;
            MethodArgumentStringnameBoolvalueItemsLength = MethodArgumentStringnameBoolvalueItems.Count;
            for(int index = 0; index < MethodArgumentStringnameBoolvalueItemsLength; index++) {
              if(MethodArgumentStringnameBoolvalueItems[index].uin == item.itemNumber) {
                targetAnimator.SetBool(MethodArgumentStringnameBoolvalueItems[index].name, MethodArgumentStringnameBoolvalueItems[index].value);
                break;
              }
            }
            break;
          // Case that calls SetBool by integer parameter id with the stored bool value.
          case 497199605:
            int MethodArgumentIntidBoolvalueItemsLength = 0;
            MethodArgumentIntidBoolvalueItemsLength = MethodArgumentIntidBoolvalueItems.Count;
            for(int index = 0; index < MethodArgumentIntidBoolvalueItemsLength; index++) {
              if(MethodArgumentIntidBoolvalueItems[index].uin == item.itemNumber) {
                targetAnimator.SetBool(MethodArgumentIntidBoolvalueItems[index].id, MethodArgumentIntidBoolvalueItems[index].value);
                break;
              }
            }
            break;
          // Case that calls SetInteger by parameter name.
          case 1290974191:
            int MethodArgumentStringnameIntvalueItemsLength = 0;
            MethodArgumentStringnameIntvalueItemsLength = MethodArgumentStringnameIntvalueItems.Count;
            for(int index = 0; index < MethodArgumentStringnameIntvalueItemsLength; index++) {
              if(MethodArgumentStringnameIntvalueItems[index].uin == item.itemNumber) {
                targetAnimator.SetInteger(MethodArgumentStringnameIntvalueItems[index].name, MethodArgumentStringnameIntvalueItems[index].value);
                break;
              }
            }
            break;
          // Case that calls SetInteger by integer parameter id.
          case -98624994:
            int MethodArgumentIntidIntvalueItemsLength = 0;
            MethodArgumentIntidIntvalueItemsLength = MethodArgumentIntidIntvalueItems.Count;
            for(int index = 0; index < MethodArgumentIntidIntvalueItemsLength; index++) {
              if(MethodArgumentIntidIntvalueItems[index].uin == item.itemNumber) {
                targetAnimator.SetInteger(MethodArgumentIntidIntvalueItems[index].id, MethodArgumentIntidIntvalueItems[index].value);
                break;
              }
            }
            break;
          // Case that calls SetVector by parameter name with a stored Vector3.
          case 32439029:
            int MethodArgumentStringnameVector3valueItemsLength = 0;
            MethodArgumentStringnameVector3valueItemsLength = MethodArgumentStringnameVector3valueItems.Count;
            for(int index = 0; index < MethodArgumentStringnameVector3valueItemsLength; index++) {
              if(MethodArgumentStringnameVector3valueItems[index].uin == item.itemNumber) {
                targetAnimator.SetVector(MethodArgumentStringnameVector3valueItems[index].name, MethodArgumentStringnameVector3valueItems[index].value);
                break;
              }
            }
            break;
          // Case that calls SetVector by integer parameter id with a stored Vector3.
          case 437853946:
            int MethodArgumentIntidVector3valueItemsLength = 0;
            MethodArgumentIntidVector3valueItemsLength = MethodArgumentIntidVector3valueItems.Count;
            for(int index = 0; index < MethodArgumentIntidVector3valueItemsLength; index++) {
              if(MethodArgumentIntidVector3valueItems[index].uin == item.itemNumber) {
                targetAnimator.SetVector(MethodArgumentIntidVector3valueItems[index].id, MethodArgumentIntidVector3valueItems[index].value);
                break;
              }
            }
            break;
          // Case that calls SetQuaternion by parameter name with a stored Quaternion.
          case 1425076659:
            int MethodArgumentStringnameQuaternionvalueItemsLength = 0;
            MethodArgumentStringnameQuaternionvalueItemsLength = MethodArgumentStringnameQuaternionvalueItems.Count;
            for(int index = 0; index < MethodArgumentStringnameQuaternionvalueItemsLength; index++) {
              if(MethodArgumentStringnameQuaternionvalueItems[index].uin == item.itemNumber) {
                targetAnimator.SetQuaternion(MethodArgumentStringnameQuaternionvalueItems[index].name, MethodArgumentStringnameQuaternionvalueItems[index].value);
                break;
              }
            }
            break;
          // Case that calls SetQuaternion by integer parameter id with a stored Quaternion.
          case -168471626:
            int MethodArgumentIntidQuaternionvalueItemsLength = 0;
            MethodArgumentIntidQuaternionvalueItemsLength = MethodArgumentIntidQuaternionvalueItems.Count;
            for(int index = 0; index < MethodArgumentIntidQuaternionvalueItemsLength; index++) {
              if(MethodArgumentIntidQuaternionvalueItems[index].uin == item.itemNumber) {
                targetAnimator.SetQuaternion(MethodArgumentIntidQuaternionvalueItems[index].id, MethodArgumentIntidQuaternionvalueItems[index].value);
                break;
              }
            }
            break;
          // Case that calls SetIKPosition with a stored AvatarIKGoal and a world position.
          case 1176150554:
            int MethodArgumentAvatarIKGoalgoalVector3goalPositionItemsLength = 0;
            MethodArgumentAvatarIKGoalgoalVector3goalPositionItemsLength = MethodArgumentAvatarIKGoalgoalVector3goalPositionItems.Count;
            for(int index = 0; index < MethodArgumentAvatarIKGoalgoalVector3goalPositionItemsLength; index++) {
              if(MethodArgumentAvatarIKGoalgoalVector3goalPositionItems[index].uin == item.itemNumber) {
                targetAnimator.SetIKPosition(MethodArgumentAvatarIKGoalgoalVector3goalPositionItems[index].goal, MethodArgumentAvatarIKGoalgoalVector3goalPositionItems[index].goalPosition);
                break;
              }
            }
            break;
          // Case that calls SetIKRotation with a stored AvatarIKGoal and a rotation.
          case 1408275435:
            int MethodArgumentAvatarIKGoalgoalQuaterniongoalRotationItemsLength = 0;
            MethodArgumentAvatarIKGoalgoalQuaterniongoalRotationItemsLength = MethodArgumentAvatarIKGoalgoalQuaterniongoalRotationItems.Count;
            for(int index = 0; index < MethodArgumentAvatarIKGoalgoalQuaterniongoalRotationItemsLength; index++) {
              if(MethodArgumentAvatarIKGoalgoalQuaterniongoalRotationItems[index].uin == item.itemNumber) {
                targetAnimator.SetIKRotation(MethodArgumentAvatarIKGoalgoalQuaterniongoalRotationItems[index].goal, MethodArgumentAvatarIKGoalgoalQuaterniongoalRotationItems[index].goalRotation);
                break;
              }
            }
            break;
          // Case that calls SetIKPositionWeight with a goal and a float weight from
          // MethodArgumentAvatarIKGoalgoalFloatvalueItems.
          case -1840647696:
            int MethodArgumentAvatarIKGoalgoalFloatvalueItemsLength = 0;
            MethodArgumentAvatarIKGoalgoalFloatvalueItemsLength = MethodArgumentAvatarIKGoalgoalFloatvalueItems.Count;
            for(int index = 0; index < MethodArgumentAvatarIKGoalgoalFloatvalueItemsLength; index++) {
              if(MethodArgumentAvatarIKGoalgoalFloatvalueItems[index].uin == item.itemNumber) {
                targetAnimator.SetIKPositionWeight(MethodArgumentAvatarIKGoalgoalFloatvalueItems[index].goal, MethodArgumentAvatarIKGoalgoalFloatvalueItems[index].value);
                break;
              }
            }
            break;
          // Case that calls SetIKRotationWeight. It reads the same list as the position-weight
          // case above, so one record can serve either call, depending on which label the step
          // carries.
          case 1408587815:
            // Only the local name differs from the previous case. The count still comes from the
            // shared goal-and-float list.
            int MethodArgumentAvatarIKGoalgoalFloatvalueItems1Length = 0;
            MethodArgumentAvatarIKGoalgoalFloatvalueItems1Length = MethodArgumentAvatarIKGoalgoalFloatvalueItems.Count;
            for(int index = 0; index < MethodArgumentAvatarIKGoalgoalFloatvalueItems1Length; index++) {
              if(MethodArgumentAvatarIKGoalgoalFloatvalueItems[index].uin == item.itemNumber) {
                targetAnimator.SetIKRotationWeight(MethodArgumentAvatarIKGoalgoalFloatvalueItems[index].goal, MethodArgumentAvatarIKGoalgoalFloatvalueItems[index].value);
                break;
              }
            }
            break;
          // Case that calls SetLookAtPosition with the single stored position.
          case 87644348:
            int MethodArgumentVector3lookAtPositionItemsLength = 0;
            MethodArgumentVector3lookAtPositionItemsLength = MethodArgumentVector3lookAtPositionItems.Count;
            for(int index = 0; index < MethodArgumentVector3lookAtPositionItemsLength; index++) {
              if(MethodArgumentVector3lookAtPositionItems[index].uin == item.itemNumber) {
                targetAnimator.SetLookAtPosition(MethodArgumentVector3lookAtPositionItems[index].lookAtPosition);
                break;
              }
            }
            break;
          // Case for the five-argument SetLookAtWeight overload. Each SetLookAtWeight arity from
          // five arguments down to one has its own label and its own list.
          case 508304023:
            int MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeightFloatclampWeightItemsLength = 0;
            MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeightFloatclampWeightItemsLength = MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeightFloatclampWeightItems.Count;
            for(int index = 0; index < MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeightFloatclampWeightItemsLength; index++) {
              if(MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeightFloatclampWeightItems[index].uin == item.itemNumber) {
                targetAnimator.SetLookAtWeight(MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeightFloatclampWeightItems[index].weight, MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeightFloatclampWeightItems[index].bodyWeight, MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeightFloatclampWeightItems[index].headWeight, MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeightFloatclampWeightItems[index].eyesWeight, MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeightFloatclampWeightItems[index].clampWeight);
                break;
              }
            }
            break;
          // Four-argument SetLookAtWeight. The Animator's own default is used for the omitted
          // clamp weight.
          case 446086382:
            int MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeightItemsLength = 0;
            MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeightItemsLength = MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeightItems.Count;
            for(int index = 0; index < MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeightItemsLength; index++) {
              if(MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeightItems[index].uin == item.itemNumber) {
                targetAnimator.SetLookAtWeight(MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeightItems[index].weight, MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeightItems[index].bodyWeight, MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeightItems[index].headWeight, MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeightItems[index].eyesWeight);
                break;
              }
            }
            break;
          // Three-argument SetLookAtWeight, passing overall, body and head weights.
          case 1480375301:
            int MethodArgumentFloatweightFloatbodyWeightFloatheadWeightItemsLength = 0;
            MethodArgumentFloatweightFloatbodyWeightFloatheadWeightItemsLength = MethodArgumentFloatweightFloatbodyWeightFloatheadWeightItems.Count;
            for(int index = 0; index < MethodArgumentFloatweightFloatbodyWeightFloatheadWeightItemsLength; index++) {
              if(MethodArgumentFloatweightFloatbodyWeightFloatheadWeightItems[index].uin == item.itemNumber) {
                targetAnimator.SetLookAtWeight(MethodArgumentFloatweightFloatbodyWeightFloatheadWeightItems[index].weight, MethodArgumentFloatweightFloatbodyWeightFloatheadWeightItems[index].bodyWeight, MethodArgumentFloatweightFloatbodyWeightFloatheadWeightItems[index].headWeight);
                break;
              }
            }
            break;
          // Two-argument SetLookAtWeight, passing overall and body weights.
          case -285552102:
            int MethodArgumentFloatweightFloatbodyWeightItemsLength = 0;
            MethodArgumentFloatweightFloatbodyWeightItemsLength = MethodArgumentFloatweightFloatbodyWeightItems.Count;
            for(int index = 0; index < MethodArgumentFloatweightFloatbodyWeightItemsLength; index++) {
              if(MethodArgumentFloatweightFloatbodyWeightItems[index].uin == item.itemNumber) {
                targetAnimator.SetLookAtWeight(MethodArgumentFloatweightFloatbodyWeightItems[index].weight, MethodArgumentFloatweightFloatbodyWeightItems[index].bodyWeight);
                break;
              }
            }
            break;
          // One-argument SetLookAtWeight, passing only the overall weight.
          case 1277697705:
            int MethodArgumentFloatweightItemsLength = 0;
            MethodArgumentFloatweightItemsLength = MethodArgumentFloatweightItems.Count;
            for(int index = 0; index < MethodArgumentFloatweightItemsLength; index++) {
              if(MethodArgumentFloatweightItems[index].uin == item.itemNumber) {
                targetAnimator.SetLookAtWeight(MethodArgumentFloatweightItems[index].weight);
                break;
              }
            }
            break;
          // Case that calls SetLayerWeight. The stored layerIndex goes to the Animator unchecked,
          // so it must name an existing layer.
          case 1230560287:
            int MethodArgumentIntlayerIndexFloatweightItemsLength = 0;
            MethodArgumentIntlayerIndexFloatweightItemsLength = MethodArgumentIntlayerIndexFloatweightItems.Count;
            for(int index = 0; index < MethodArgumentIntlayerIndexFloatweightItemsLength; index++) {
              if(MethodArgumentIntlayerIndexFloatweightItems[index].uin == item.itemNumber) {
                targetAnimator.SetLayerWeight(MethodArgumentIntlayerIndexFloatweightItems[index].layerIndex, MethodArgumentIntlayerIndexFloatweightItems[index].weight);
                break;
              }
            }
            break;
          // Case for the six-argument MatchTarget overload: position, rotation, body part, weight
          // mask and both normalized times.
          case 716986399:
            int MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTimeFloattargetNormalizedTimeItemsLength = 0;
            MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTimeFloattargetNormalizedTimeItemsLength = MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTimeFloattargetNormalizedTimeItems.Count;
            for(int index = 0; index < MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTimeFloattargetNormalizedTimeItemsLength; index++) {
              if(MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTimeFloattargetNormalizedTimeItems[index].uin == item.itemNumber) {
                targetAnimator.MatchTarget(MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTimeFloattargetNormalizedTimeItems[index].matchPosition, MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTimeFloattargetNormalizedTimeItems[index].matchRotation, MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTimeFloattargetNormalizedTimeItems[index].targetBodyPart, MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTimeFloattargetNormalizedTimeItems[index].weightMask, MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTimeFloattargetNormalizedTimeItems[index].startNormalizedTime, MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTimeFloattargetNormalizedTimeItems[index].targetNormalizedTime);
                break;
              }
            }
            break;
          // Case for the five-argument MatchTarget overload, which leaves the target normalized
          // time to the Animator's default.
          case -235555230:
            int MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTimeItemsLength = 0;
            MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTimeItemsLength = MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTimeItems.Count;
            for(int index = 0; index < MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTimeItemsLength; index++) {
              if(MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTimeItems[index].uin == item.itemNumber) {
                targetAnimator.MatchTarget(MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTimeItems[index].matchPosition, MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTimeItems[index].matchRotation, MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTimeItems[index].targetBodyPart, MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTimeItems[index].weightMask, MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTimeItems[index].startNormalizedTime);
                break;
              }
            }
            break;
          // Case that calls InterruptMatchTarget with the stored completeMatch flag.
          case -1228424166:
            int MethodArgumentBoolcompleteMatchItemsLength = 0;
            MethodArgumentBoolcompleteMatchItemsLength = MethodArgumentBoolcompleteMatchItems.Count;
            for(int index = 0; index < MethodArgumentBoolcompleteMatchItemsLength; index++) {
              if(MethodArgumentBoolcompleteMatchItems[index].uin == item.itemNumber) {
                targetAnimator.InterruptMatchTarget(MethodArgumentBoolcompleteMatchItems[index].completeMatch);
                break;
              }
            }
            break;
          // Case for the parameterless InterruptMatchTarget. Records in MethodArgumentItems carry
          // only a uin, so the presence of a matching record is the whole trigger.
          case 99744472:
            // The same MethodArgumentItems list is scanned by this case and by the StartPlayback,
            // StopPlayback and StopRecording cases. One record with uin N therefore serves any of
            // the four, depending on the step's label.
            int MethodArgumentItemsLength = 0;
            MethodArgumentItemsLength = MethodArgumentItems.Count;
            for(int index = 0; index < MethodArgumentItemsLength; index++) {
              if(MethodArgumentItems[index].uin == item.itemNumber) {
                targetAnimator.InterruptMatchTarget();
                break;
              }
            }
            break;
          // Case that calls ForceStateNormalizedTime with the stored normalized time.
          case -988133812:
            int MethodArgumentFloatnormalizedTimeItemsLength = 0;
            MethodArgumentFloatnormalizedTimeItemsLength = MethodArgumentFloatnormalizedTimeItems.Count;
            for(int index = 0; index < MethodArgumentFloatnormalizedTimeItemsLength; index++) {
              if(MethodArgumentFloatnormalizedTimeItems[index].uin == item.itemNumber) {
                targetAnimator.ForceStateNormalizedTime(MethodArgumentFloatnormalizedTimeItems[index].normalizedTime);
                break;
              }
            }
            break;
          // Case that calls SetTarget with a stored AvatarTarget and a normalized time.
          case 721088491:
            int MethodArgumentAvatarTargettargetIndexFloattargetNormalizedTimeItemsLength = 0;
            MethodArgumentAvatarTargettargetIndexFloattargetNormalizedTimeItemsLength = MethodArgumentAvatarTargettargetIndexFloattargetNormalizedTimeItems.Count;
            for(int index = 0; index < MethodArgumentAvatarTargettargetIndexFloattargetNormalizedTimeItemsLength; index++) {
              if(MethodArgumentAvatarTargettargetIndexFloattargetNormalizedTimeItems[index].uin == item.itemNumber) {
                targetAnimator.SetTarget(MethodArgumentAvatarTargettargetIndexFloattargetNormalizedTimeItems[index].targetIndex, MethodArgumentAvatarTargettargetIndexFloattargetNormalizedTimeItems[index].targetNormalizedTime);
                break;
              }
            }
            break;
          // Case that calls StartPlayback when MethodArgumentItems holds a record matching the
          // step's itemNumber.
          case 820965370:
            int MethodArgumentItems1Length = 0;
            // Reads the shared parameterless list, not a list of its own.
            MethodArgumentItems1Length = MethodArgumentItems.Count;
            for(int index = 0; index < MethodArgumentItems1Length; index++) {
              if(MethodArgumentItems[index].uin == item.itemNumber) {
                targetAnimator.StartPlayback();
                break;
              }
            }
            break;
          // Case that calls StopPlayback through the same shared parameterless list.
          case 1240455862:
            int MethodArgumentItems2Length = 0;
            MethodArgumentItems2Length = MethodArgumentItems.Count;
            for(int index = 0; index < MethodArgumentItems2Length; index++) {
              if(MethodArgumentItems[index].uin == item.itemNumber) {
                targetAnimator.StopPlayback();
                break;
              }
            }
            break;
          // Case that calls StartRecording with the stored frameCount.
          case -347712713:
            int MethodArgumentIntframeCountItemsLength = 0;
            MethodArgumentIntframeCountItemsLength = MethodArgumentIntframeCountItems.Count;
            for(int index = 0; index < MethodArgumentIntframeCountItemsLength; index++) {
              if(MethodArgumentIntframeCountItems[index].uin == item.itemNumber) {
                targetAnimator.StartRecording(MethodArgumentIntframeCountItems[index].frameCount);
                break;
              }
            }
            break;
          // Case that calls StopRecording through the same shared parameterless list.
          case -1239516646:
            int MethodArgumentItems3Length = 0;
            MethodArgumentItems3Length = MethodArgumentItems.Count;
            for(int index = 0; index < MethodArgumentItems3Length; index++) {
              if(MethodArgumentItems[index].uin == item.itemNumber) {
                targetAnimator.StopRecording();
                break;
              }
            }
            break;
        }
      } else {
        // Property switch. Each case copies one field from its record into the matching Animator
        // property, and the value replaces whatever an earlier step or the Animator's setup had
        // there.
        switch(item.itemNameUin) {
          // Case that assigns animatePhysics.
          case 1559309573:
            int VariableDataBoolanimatePhysicsItemsLength = 0;
            VariableDataBoolanimatePhysicsItemsLength = VariableDataBoolanimatePhysicsItems.Count;
            for(int index = 0; index < VariableDataBoolanimatePhysicsItemsLength; index++) {
              if(VariableDataBoolanimatePhysicsItems[index].uin == item.itemNumber) {
                targetAnimator.animatePhysics = VariableDataBoolanimatePhysicsItems[index].animatePhysics;
                break;
              }
            }
            break;
          // Case that assigns applyRootMotion.
          case 1277041329:
            int VariableDataBoolapplyRootMotionItemsLength = 0;
            VariableDataBoolapplyRootMotionItemsLength = VariableDataBoolapplyRootMotionItems.Count;
            for(int index = 0; index < VariableDataBoolapplyRootMotionItemsLength; index++) {
              if(VariableDataBoolapplyRootMotionItems[index].uin == item.itemNumber) {
                targetAnimator.applyRootMotion = VariableDataBoolapplyRootMotionItems[index].applyRootMotion;
                break;
              }
            }
            break;
          // Case that assigns the avatar reference. A record whose avatar field is empty sets the
          // Animator's avatar to null.
          case 1481187318:
            int VariableDataAvataravatarItemsLength = 0;
            VariableDataAvataravatarItemsLength = VariableDataAvataravatarItems.Count;
            for(int index = 0; index < VariableDataAvataravatarItemsLength; index++) {
              if(VariableDataAvataravatarItems[index].uin == item.itemNumber) {
                // The reference is assigned as is. The Avatar asset is shared with the record, not
                // copied.
                targetAnimator.avatar = VariableDataAvataravatarItems[index].avatar;
                break;
              }
            }
            break;
          // Case that assigns bodyPosition.
          case 27901163:
            int VariableDataVector3bodyPositionItemsLength = 0;
            VariableDataVector3bodyPositionItemsLength = VariableDataVector3bodyPositionItems.Count;
            for(int index = 0; index < VariableDataVector3bodyPositionItemsLength; index++) {
              if(VariableDataVector3bodyPositionItems[index].uin == item.itemNumber) {
                targetAnimator.bodyPosition = VariableDataVector3bodyPositionItems[index].bodyPosition;
                break;
              }
            }
            break;
          // Case that assigns bodyRotation.
          case -1574979851:
            int VariableDataQuaternionbodyRotationItemsLength = 0;
            VariableDataQuaternionbodyRotationItemsLength = VariableDataQuaternionbodyRotationItems.Count;
            for(int index = 0; index < VariableDataQuaternionbodyRotationItemsLength; index++) {
              if(VariableDataQuaternionbodyRotationItems[index].uin == item.itemNumber) {
                targetAnimator.bodyRotation = VariableDataQuaternionbodyRotationItems[index].bodyRotation;
                break;
              }
            }
            break;
          // Case that assigns cullingMode from the stored AnimatorCullingMode value.
          case 485182534:
            int VariableDataAnimatorCullingModecullingModeItemsLength = 0;
            VariableDataAnimatorCullingModecullingModeItemsLength = VariableDataAnimatorCullingModecullingModeItems.Count;
            for(int index = 0; index < VariableDataAnimatorCullingModecullingModeItemsLength; index++) {
              if(VariableDataAnimatorCullingModecullingModeItems[index].uin == item.itemNumber) {
                targetAnimator.cullingMode = VariableDataAnimatorCullingModecullingModeItems[index].cullingMode;
                break;
              }
            }
            break;
          // Case that assigns the Animator component's enabled flag. Steps after one that disables
          // it still run their calls in this same pass.
          case -1443828663:
            int VariableDataBoolenabledItemsLength = 0;
            VariableDataBoolenabledItemsLength = VariableDataBoolenabledItems.Count;
            for(int index = 0; index < VariableDataBoolenabledItemsLength; index++) {
              if(VariableDataBoolenabledItems[index].uin == item.itemNumber) {
                targetAnimator.enabled = VariableDataBoolenabledItems[index].enabled;
                break;
              }
            }
            break;
          // Case that assigns feetPivotActive from a stored float.
          case -1141563486:
            int VariableDataFloatfeetPivotActiveItemsLength = 0;
            VariableDataFloatfeetPivotActiveItemsLength = VariableDataFloatfeetPivotActiveItems.Count;
            for(int index = 0; index < VariableDataFloatfeetPivotActiveItemsLength; index++) {
              if(VariableDataFloatfeetPivotActiveItems[index].uin == item.itemNumber) {
                targetAnimator.feetPivotActive = VariableDataFloatfeetPivotActiveItems[index].feetPivotActive;
                break;
              }
            }
            break;
          // Case that assigns layersAffectMassCenter.
          case 163376809:
            int VariableDataBoollayersAffectMassCenterItemsLength = 0;
            VariableDataBoollayersAffectMassCenterItemsLength = VariableDataBoollayersAffectMassCenterItems.Count;
            for(int index = 0; index < VariableDataBoollayersAffectMassCenterItemsLength; index++) {
              if(VariableDataBoollayersAffectMassCenterItems[index].uin == item.itemNumber) {
                targetAnimator.layersAffectMassCenter = VariableDataBoollayersAffectMassCenterItems[index].layersAffectMassCenter;
                break;
              }
            }
            break;
          // Case that assigns logWarnings.
          case -235597830:
            int VariableDataBoollogWarningsItemsLength = 0;
            VariableDataBoollogWarningsItemsLength = VariableDataBoollogWarningsItems.Count;
            for(int index = 0; index < VariableDataBoollogWarningsItemsLength; index++) {
              if(VariableDataBoollogWarningsItems[index].uin == item.itemNumber) {
                targetAnimator.logWarnings = VariableDataBoollogWarningsItems[index].logWarnings;
                break;
              }
            }
            break;
          // Case that assigns playbackTime.
          case 1235873534:
            int VariableDataFloatplaybackTimeItemsLength = 0;
            VariableDataFloatplaybackTimeItemsLength = VariableDataFloatplaybackTimeItems.Count;
            for(int index = 0; index < VariableDataFloatplaybackTimeItemsLength; index++) {
              if(VariableDataFloatplaybackTimeItems[index].uin == item.itemNumber) {
                targetAnimator.playbackTime = VariableDataFloatplaybackTimeItems[index].playbackTime;
                break;
              }
            }
            break;
          // Case that assigns recorderStartTime.
          case -1275466157:
            int VariableDataFloatrecorderStartTimeItemsLength = 0;
            VariableDataFloatrecorderStartTimeItemsLength = VariableDataFloatrecorderStartTimeItems.Count;
            for(int index = 0; index < VariableDataFloatrecorderStartTimeItemsLength; index++) {
              if(VariableDataFloatrecorderStartTimeItems[index].uin == item.itemNumber) {
                targetAnimator.recorderStartTime = VariableDataFloatrecorderStartTimeItems[index].recorderStartTime;
                break;
              }
            }
            break;
          // Case that assigns recorderStopTime.
          case 1481436941:
            int VariableDataFloatrecorderStopTimeItemsLength = 0;
            VariableDataFloatrecorderStopTimeItemsLength = VariableDataFloatrecorderStopTimeItems.Count;
            for(int index = 0; index < VariableDataFloatrecorderStopTimeItemsLength; index++) {
              if(VariableDataFloatrecorderStopTimeItems[index].uin == item.itemNumber) {
                targetAnimator.recorderStopTime = VariableDataFloatrecorderStopTimeItems[index].recorderStopTime;
                break;
              }
            }
            break;
          // Case that assigns rootPosition.
          case -78843469:
            int VariableDataVector3rootPositionItemsLength = 0;
            VariableDataVector3rootPositionItemsLength = VariableDataVector3rootPositionItems.Count;
            for(int index = 0; index < VariableDataVector3rootPositionItemsLength; index++) {
              if(VariableDataVector3rootPositionItems[index].uin == item.itemNumber) {
                targetAnimator.rootPosition = VariableDataVector3rootPositionItems[index].rootPosition;
                break;
              }
            }
            break;
          // Case that assigns rootRotation.
          case -183871405:
            int VariableDataQuaternionrootRotationItemsLength = 0;
            VariableDataQuaternionrootRotationItemsLength = VariableDataQuaternionrootRotationItems.Count;
            for(int index = 0; index < VariableDataQuaternionrootRotationItemsLength; index++) {
              if(VariableDataQuaternionrootRotationItems[index].uin == item.itemNumber) {
                targetAnimator.rootRotation = VariableDataQuaternionrootRotationItems[index].rootRotation;
                break;
              }
            }
            break;
          // Case that assigns runtimeAnimatorController. As with the avatar, the asset reference
          // is shared, and an empty record field sets it to null.
          case 1504910879:
            int VariableDataRuntimeAnimatorControllerruntimeAnimatorControllerItemsLength = 0;
            VariableDataRuntimeAnimatorControllerruntimeAnimatorControllerItemsLength = VariableDataRuntimeAnimatorControllerruntimeAnimatorControllerItems.Count;
            for(int index = 0; index < VariableDataRuntimeAnimatorControllerruntimeAnimatorControllerItemsLength; index++) {
              if(VariableDataRuntimeAnimatorControllerruntimeAnimatorControllerItems[index].uin == item.itemNumber) {
                targetAnimator.runtimeAnimatorController = VariableDataRuntimeAnimatorControllerruntimeAnimatorControllerItems[index].runtimeAnimatorController;
                break;
              }
            }
            break;
          // Case that assigns speed. For example, a record value of 0.5 is written directly as the
          // Animator's speed.
          case -262973423:
            int VariableDataFloatspeedItemsLength = 0;
            VariableDataFloatspeedItemsLength = VariableDataFloatspeedItems.Count;
            for(int index = 0; index < VariableDataFloatspeedItemsLength; index++) {
              if(VariableDataFloatspeedItems[index].uin == item.itemNumber) {
                targetAnimator.speed = VariableDataFloatspeedItems[index].speed;
                break;
              }
            }
            break;
          // Case that assigns stabilizeFeet.
          case 508141855:
            int VariableDataBoolstabilizeFeetItemsLength = 0;
            VariableDataBoolstabilizeFeetItemsLength = VariableDataBoolstabilizeFeetItems.Count;
            for(int index = 0; index < VariableDataBoolstabilizeFeetItemsLength; index++) {
              if(VariableDataBoolstabilizeFeetItems[index].uin == item.itemNumber) {
                targetAnimator.stabilizeFeet = VariableDataBoolstabilizeFeetItems[index].stabilizeFeet;
                break;
              }
            }
            break;
        }
      }
    }
  }

  //VariableDataBool_animatePhysics
  [System.Serializable]
  private class VariableDataBoolanimatePhysics {
    /// <summary>
    /// Lookup key matched against ItemTable.itemNumber. It is hidden in the Inspector, so only its
    /// value, never its field, shows it is reachable.
    /// </summary>
    [HideInInspector] public int uin;
    public bool animatePhysics;
  }

  /// <summary>
  /// Records for the animatePhysics case, scanned in order with the first matching uin winning.
  /// </summary>
  [SerializeField]
  List<VariableDataBoolanimatePhysics> VariableDataBoolanimatePhysicsItems = new List<VariableDataBoolanimatePhysics>();
    
  //VariableDataBool_applyRootMotion
  [System.Serializable]
  private class VariableDataBoolapplyRootMotion {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the applyRootMotion case.
    /// </summary>
    [HideInInspector] public int uin;
    public bool applyRootMotion;
  }

  /// <summary>
  /// Records for the applyRootMotion case.
  /// </summary>
  [SerializeField]
  List<VariableDataBoolapplyRootMotion> VariableDataBoolapplyRootMotionItems = new List<VariableDataBoolapplyRootMotion>();
    
  //VariableDataAvatar_avatar
  [System.Serializable]
  private class VariableDataAvataravatar {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the avatar case.
    /// </summary>
    [HideInInspector] public int uin;
    public Avatar avatar;
  }

  /// <summary>
  /// Records for the avatar case. Each record holds an asset reference that is assigned directly.
  /// </summary>
  [SerializeField]
  List<VariableDataAvataravatar> VariableDataAvataravatarItems = new List<VariableDataAvataravatar>();
    
  //VariableDataVector3_bodyPosition
  [System.Serializable]
  private class VariableDataVector3bodyPosition {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the bodyPosition case.
    /// </summary>
    [HideInInspector] public int uin;
    public Vector3 bodyPosition;
  }

  /// <summary>
  /// Records for the bodyPosition case.
  /// </summary>
  [SerializeField]
  List<VariableDataVector3bodyPosition> VariableDataVector3bodyPositionItems = new List<VariableDataVector3bodyPosition>();
    
  //VariableDataQuaternion_bodyRotation
  [System.Serializable]
  private class VariableDataQuaternionbodyRotation {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the bodyRotation case.
    /// </summary>
    [HideInInspector] public int uin;
    public Quaternion bodyRotation;
  }

  /// <summary>
  /// Records for the bodyRotation case.
  /// </summary>
  [SerializeField]
  List<VariableDataQuaternionbodyRotation> VariableDataQuaternionbodyRotationItems = new List<VariableDataQuaternionbodyRotation>();
    
  //VariableDataAnimatorCullingMode_cullingMode
  [System.Serializable]
  private class VariableDataAnimatorCullingModecullingMode {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the cullingMode case.
    /// </summary>
    [HideInInspector] public int uin;
    public AnimatorCullingMode cullingMode;
  }

  /// <summary>
  /// Records for the cullingMode case.
  /// </summary>
  [SerializeField]
  List<VariableDataAnimatorCullingModecullingMode> VariableDataAnimatorCullingModecullingModeItems = new List<VariableDataAnimatorCullingModecullingMode>();
    
  //VariableDataBool_enabled
  [System.Serializable]
  private class VariableDataBoolenabled {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the enabled case.
    /// </summary>
    [HideInInspector] public int uin;
    public bool enabled;
  }

  /// <summary>
  /// Records for the enabled case.
  /// </summary>
  [SerializeField]
  List<VariableDataBoolenabled> VariableDataBoolenabledItems = new List<VariableDataBoolenabled>();
    
  //VariableDataFloat_feetPivotActive
  [System.Serializable]
  private class VariableDataFloatfeetPivotActive {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the feetPivotActive case.
    /// </summary>
    [HideInInspector] public int uin;
    public float feetPivotActive;
  }

  /// <summary>
  /// Records for the feetPivotActive case.
  /// </summary>
  [SerializeField]
  List<VariableDataFloatfeetPivotActive> VariableDataFloatfeetPivotActiveItems = new List<VariableDataFloatfeetPivotActive>();
    
  //VariableDataBool_layersAffectMassCenter
  [System.Serializable]
  private class VariableDataBoollayersAffectMassCenter {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the layersAffectMassCenter case.
    /// </summary>
    [HideInInspector] public int uin;
    public bool layersAffectMassCenter;
  }

  /// <summary>
  /// Records for the layersAffectMassCenter case.
  /// </summary>
  [SerializeField]
  List<VariableDataBoollayersAffectMassCenter> VariableDataBoollayersAffectMassCenterItems = new List<VariableDataBoollayersAffectMassCenter>();
    
  //VariableDataBool_logWarnings
  [System.Serializable]
  private class VariableDataBoollogWarnings {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the logWarnings case.
    /// </summary>
    [HideInInspector] public int uin;
    public bool logWarnings;
  }

  /// <summary>
  /// Records for the logWarnings case.
  /// </summary>
  [SerializeField]
  List<VariableDataBoollogWarnings> VariableDataBoollogWarningsItems = new List<VariableDataBoollogWarnings>();
    
  //VariableDataFloat_playbackTime
  [System.Serializable]
  private class VariableDataFloatplaybackTime {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the playbackTime case.
    /// </summary>
    [HideInInspector] public int uin;
    public float playbackTime;
  }

  /// <summary>
  /// Records for the playbackTime case.
  /// </summary>
  [SerializeField]
  List<VariableDataFloatplaybackTime> VariableDataFloatplaybackTimeItems = new List<VariableDataFloatplaybackTime>();
    
  //VariableDataFloat_recorderStartTime
  [System.Serializable]
  private class VariableDataFloatrecorderStartTime {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the recorderStartTime case.
    /// </summary>
    [HideInInspector] public int uin;
    public float recorderStartTime;
  }

  /// <summary>
  /// Records for the recorderStartTime case.
  /// </summary>
  [SerializeField]
  List<VariableDataFloatrecorderStartTime> VariableDataFloatrecorderStartTimeItems = new List<VariableDataFloatrecorderStartTime>();
    
  //VariableDataFloat_recorderStopTime
  [System.Serializable]
  private class VariableDataFloatrecorderStopTime {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the recorderStopTime case.
    /// </summary>
    [HideInInspector] public int uin;
    public float recorderStopTime;
  }

  /// <summary>
  /// Records for the recorderStopTime case.
  /// </summary>
  [SerializeField]
  List<VariableDataFloatrecorderStopTime> VariableDataFloatrecorderStopTimeItems = new List<VariableDataFloatrecorderStopTime>();
    
  //VariableDataVector3_rootPosition
  [System.Serializable]
  private class VariableDataVector3rootPosition {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the rootPosition case.
    /// </summary>
    [HideInInspector] public int uin;
    public Vector3 rootPosition;
  }

  /// <summary>
  /// Records for the rootPosition case.
  /// </summary>
  [SerializeField]
  List<VariableDataVector3rootPosition> VariableDataVector3rootPositionItems = new List<VariableDataVector3rootPosition>();
    
  //VariableDataQuaternion_rootRotation
  [System.Serializable]
  private class VariableDataQuaternionrootRotation {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the rootRotation case.
    /// </summary>
    [HideInInspector] public int uin;
    public Quaternion rootRotation;
  }

  /// <summary>
  /// Records for the rootRotation case.
  /// </summary>
  [SerializeField]
  List<VariableDataQuaternionrootRotation> VariableDataQuaternionrootRotationItems = new List<VariableDataQuaternionrootRotation>();
    
  //VariableDataRuntimeAnimatorController_runtimeAnimatorController
  [System.Serializable]
  private class VariableDataRuntimeAnimatorControllerruntimeAnimatorController {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the runtimeAnimatorController case.
    /// </summary>
    [HideInInspector] public int uin;
    public RuntimeAnimatorController runtimeAnimatorController;
  }

  /// <summary>
  /// Records for the runtimeAnimatorController case.
  /// </summary>
  [SerializeField]
  List<VariableDataRuntimeAnimatorControllerruntimeAnimatorController> VariableDataRuntimeAnimatorControllerruntimeAnimatorControllerItems = new List<VariableDataRuntimeAnimatorControllerruntimeAnimatorController>();
    
  //VariableDataFloat_speed
  [System.Serializable]
  private class VariableDataFloatspeed {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the speed case.
    /// </summary>
    [HideInInspector] public int uin;
    public float speed;
  }

  /// <summary>
  /// Records for the speed case.
  /// </summary>
  [SerializeField]
  List<VariableDataFloatspeed> VariableDataFloatspeedItems = new List<VariableDataFloatspeed>();
    
  //VariableDataBool_stabilizeFeet
  [System.Serializable]
  private class VariableDataBoolstabilizeFeet {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the stabilizeFeet case.
    /// </summary>
    [HideInInspector] public int uin;
    public bool stabilizeFeet;
  }

  /// <summary>
  /// Records for the stabilizeFeet case, the last of the property lists.
  /// </summary>
  [SerializeField]
  List<VariableDataBoolstabilizeFeet> VariableDataBoolstabilizeFeetItems = new List<VariableDataBoolstabilizeFeet>();
    
  //MethodArgumentStringnameFloatvalue_(name:String,(value:Float))
  [System.Serializable]
  private class MethodArgumentStringnameFloatvalue {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the by-name SetFloat case.
    /// </summary>
    [HideInInspector] public int uin;
    /// <summary>
    /// Passed unchanged as the Animator parameter name. A name the controller lacks reaches the
    /// Animator as is.
    /// </summary>
    public string name;
    public float value;
  }

  /// <summary>
  /// Records for the by-name SetFloat case.
  /// </summary>
  [SerializeField]
  List<MethodArgumentStringnameFloatvalue> MethodArgumentStringnameFloatvalueItems = new List<MethodArgumentStringnameFloatvalue>();
    
  //MethodArgumentStringnameFloatvalueFloatdampTimeFloatdeltaTime_(name:String,(value:Float),(dampTime:Float),(deltaTime:Float))
  [System.Serializable]
  private class MethodArgumentStringnameFloatvalueFloatdampTimeFloatdeltaTime {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the damped by-name SetFloat case.
    /// </summary>
    [HideInInspector] public int uin;
    public string name;
    public float value;
    public float dampTime;
    /// <summary>
    /// Passed as the time step of one damping update, independent of the real frame time.
    /// </summary>
    public float deltaTime;
  }

  /// <summary>
  /// Records for the damped by-name SetFloat case.
  /// </summary>
  [SerializeField]
  List<MethodArgumentStringnameFloatvalueFloatdampTimeFloatdeltaTime> MethodArgumentStringnameFloatvalueFloatdampTimeFloatdeltaTimeItems = new List<MethodArgumentStringnameFloatvalueFloatdampTimeFloatdeltaTime>();
    
  //MethodArgumentIntidFloatvalue_(id:Int,(value:Float))
  [System.Serializable]
  private class MethodArgumentIntidFloatvalue {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the by-id SetFloat case.
    /// </summary>
    [HideInInspector] public int uin;
    public int id;
    public float value;
  }

  /// <summary>
  /// Records for the by-id SetFloat case.
  /// </summary>
  [SerializeField]
  List<MethodArgumentIntidFloatvalue> MethodArgumentIntidFloatvalueItems = new List<MethodArgumentIntidFloatvalue>();
    
  //MethodArgumentIntidFloatvalueFloatdampTimeFloatdeltaTime_(id:Int,(value:Float),(dampTime:Float),(deltaTime:Float))
  [System.Serializable]
  private class MethodArgumentIntidFloatvalueFloatdampTimeFloatdeltaTime {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the damped by-id SetFloat case.
    /// </summary>
    [HideInInspector] public int uin;
    public int id;
    public float value;
    public float dampTime;
    public float deltaTime;
  }

  /// <summary>
  /// Records for the damped by-id SetFloat case.
  /// </summary>
  [SerializeField]
  List<MethodArgumentIntidFloatvalueFloatdampTimeFloatdeltaTime> MethodArgumentIntidFloatvalueFloatdampTimeFloatdeltaTimeItems = new List<MethodArgumentIntidFloatvalueFloatdampTimeFloatdeltaTime>();
    
  //MethodArgumentStringnameBoolvalue_(name:String,(value:Bool))
  [System.Serializable]
  private class MethodArgumentStringnameBoolvalue {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the by-name SetBool case.
    /// </summary>
    [HideInInspector] public int uin;
    public string name;
    public bool value;
  }

  /// <summary>
  /// Records for the by-name SetBool case.
  /// </summary>
  [SerializeField]
  List<MethodArgumentStringnameBoolvalue> MethodArgumentStringnameBoolvalueItems = new List<MethodArgumentStringnameBoolvalue>();
    
  //MethodArgumentIntidBoolvalue_(id:Int,(value:Bool))
  [System.Serializable]
  private class MethodArgumentIntidBoolvalue {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the by-id SetBool case.
    /// </summary>
    [HideInInspector] public int uin;
    public int id;
    public bool value;
  }

  /// <summary>
  /// Records for the by-id SetBool case.
  /// </summary>
  [SerializeField]
  List<MethodArgumentIntidBoolvalue> MethodArgumentIntidBoolvalueItems = new List<MethodArgumentIntidBoolvalue>();
    
  //MethodArgumentStringnameIntvalue_(name:String,(value:Int))
  [System.Serializable]
  private class MethodArgumentStringnameIntvalue {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the by-name SetInteger case.
    /// </summary>
    [HideInInspector] public int uin;
    public string name;
    public int value;
  }

  /// <summary>
  /// Records for the by-name SetInteger case.
  /// </summary>
  [SerializeField]
  List<MethodArgumentStringnameIntvalue> MethodArgumentStringnameIntvalueItems = new List<MethodArgumentStringnameIntvalue>();
    
  //MethodArgumentIntidIntvalue_(id:Int,(value:Int))
  [System.Serializable]
  private class MethodArgumentIntidIntvalue {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the by-id SetInteger case.
    /// </summary>
    [HideInInspector] public int uin;
    public int id;
    public int value;
  }

  /// <summary>
  /// Records for the by-id SetInteger case.
  /// </summary>
  [SerializeField]
  List<MethodArgumentIntidIntvalue> MethodArgumentIntidIntvalueItems = new List<MethodArgumentIntidIntvalue>();
    
  //MethodArgumentStringnameVector3value_(name:String,(value:Vector3))
  [System.Serializable]
  private class MethodArgumentStringnameVector3value {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the by-name SetVector case.
    /// </summary>
    [HideInInspector] public int uin;
    public string name;
    public Vector3 value;
  }

  /// <summary>
  /// Records for the by-name SetVector case.
  /// </summary>
  [SerializeField]
  List<MethodArgumentStringnameVector3value> MethodArgumentStringnameVector3valueItems = new List<MethodArgumentStringnameVector3value>();
    
  //MethodArgumentIntidVector3value_(id:Int,(value:Vector3))
  [System.Serializable]
  private class MethodArgumentIntidVector3value {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the by-id SetVector case.
    /// </summary>
    [HideInInspector] public int uin;
    public int id;
    public Vector3 value;
  }

  /// <summary>
  /// Records for the by-id SetVector case.
  /// </summary>
  [SerializeField]
  List<MethodArgumentIntidVector3value> MethodArgumentIntidVector3valueItems = new List<MethodArgumentIntidVector3value>();
    
  //MethodArgumentStringnameQuaternionvalue_(name:String,(value:Quaternion))
  [System.Serializable]
  private class MethodArgumentStringnameQuaternionvalue {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the by-name SetQuaternion case.
    /// </summary>
    [HideInInspector] public int uin;
    public string name;
    public Quaternion value;
  }

  /// <summary>
  /// Records for the by-name SetQuaternion case.
  /// </summary>
  [SerializeField]
  List<MethodArgumentStringnameQuaternionvalue> MethodArgumentStringnameQuaternionvalueItems = new List<MethodArgumentStringnameQuaternionvalue>();
    
  //MethodArgumentIntidQuaternionvalue_(id:Int,(value:Quaternion))
  [System.Serializable]
  private class MethodArgumentIntidQuaternionvalue {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the by-id SetQuaternion case.
    /// </summary>
    [HideInInspector] public int uin;
    public int id;
    public Quaternion value;
  }

  /// <summary>
  /// Records for the by-id SetQuaternion case.
  /// </summary>
  [SerializeField]
  List<MethodArgumentIntidQuaternionvalue> MethodArgumentIntidQuaternionvalueItems = new List<MethodArgumentIntidQuaternionvalue>();
    
  //MethodArgumentAvatarIKGoalgoalVector3goalPosition_(goal:AvatarIKGoal,(goalPosition:Vector3))
  [System.Serializable]
  private class MethodArgumentAvatarIKGoalgoalVector3goalPosition {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the SetIKPosition case.
    /// </summary>
    [HideInInspector] public int uin;
    public AvatarIKGoal goal;
    public Vector3 goalPosition;
  }

  /// <summary>
  /// Records for the SetIKPosition case.
  /// </summary>
  [SerializeField]
  List<MethodArgumentAvatarIKGoalgoalVector3goalPosition> MethodArgumentAvatarIKGoalgoalVector3goalPositionItems = new List<MethodArgumentAvatarIKGoalgoalVector3goalPosition>();
    
  //MethodArgumentAvatarIKGoalgoalQuaterniongoalRotation_(goal:AvatarIKGoal,(goalRotation:Quaternion))
  [System.Serializable]
  private class MethodArgumentAvatarIKGoalgoalQuaterniongoalRotation {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the SetIKRotation case.
    /// </summary>
    [HideInInspector] public int uin;
    public AvatarIKGoal goal;
    public Quaternion goalRotation;
  }

  /// <summary>
  /// Records for the SetIKRotation case.
  /// </summary>
  [SerializeField]
  List<MethodArgumentAvatarIKGoalgoalQuaterniongoalRotation> MethodArgumentAvatarIKGoalgoalQuaterniongoalRotationItems = new List<MethodArgumentAvatarIKGoalgoalQuaterniongoalRotation>();
    
  //MethodArgumentAvatarIKGoalgoalFloatvalue_(goal:AvatarIKGoal,(value:Float))
  [System.Serializable]
  private class MethodArgumentAvatarIKGoalgoalFloatvalue {
    /// <summary>
    /// Key matched by both the IK position-weight and the IK rotation-weight cases, because they
    /// scan this one list.
    /// </summary>
    [HideInInspector] public int uin;
    public AvatarIKGoal goal;
    /// <summary>
    /// Sent as the position weight or the rotation weight, depending on which of the two cases
    /// reads the record.
    /// </summary>
    public float value;
  }

  /// <summary>
  /// Shared records for SetIKPositionWeight and SetIKRotationWeight. One entry can feed either
  /// call.
  /// </summary>
  [SerializeField]
  List<MethodArgumentAvatarIKGoalgoalFloatvalue> MethodArgumentAvatarIKGoalgoalFloatvalueItems = new List<MethodArgumentAvatarIKGoalgoalFloatvalue>();
    
  //MethodArgumentVector3lookAtPosition_(lookAtPosition:Vector3)
  [System.Serializable]
  private class MethodArgumentVector3lookAtPosition {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the SetLookAtPosition case.
    /// </summary>
    [HideInInspector] public int uin;
    public Vector3 lookAtPosition;
  }

  /// <summary>
  /// Records for the SetLookAtPosition case.
  /// </summary>
  [SerializeField]
  List<MethodArgumentVector3lookAtPosition> MethodArgumentVector3lookAtPositionItems = new List<MethodArgumentVector3lookAtPosition>();
    
  //MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeightFloatclampWeight_(weight:Float,(bodyWeight:Float),(headWeight:Float),(eyesWeight:Float),(clampWeight:Float))
  [System.Serializable]
  private class MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeightFloatclampWeight {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the five-argument SetLookAtWeight case.
    /// </summary>
    [HideInInspector] public int uin;
    public float weight;
    public float bodyWeight;
    public float headWeight;
    public float eyesWeight;
    public float clampWeight;
  }

  /// <summary>
  /// Records for the five-argument SetLookAtWeight case.
  /// </summary>
  [SerializeField]
  List<MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeightFloatclampWeight> MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeightFloatclampWeightItems = new List<MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeightFloatclampWeight>();
    
  //MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeight_(weight:Float,(bodyWeight:Float),(headWeight:Float),(eyesWeight:Float))
  [System.Serializable]
  private class MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeight {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the four-argument SetLookAtWeight case.
    /// </summary>
    [HideInInspector] public int uin;
    public float weight;
    public float bodyWeight;
    public float headWeight;
    public float eyesWeight;
  }

  /// <summary>
  /// Records for the four-argument SetLookAtWeight case, kept apart from the other arities.
  /// </summary>
  [SerializeField]
  List<MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeight> MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeightItems = new List<MethodArgumentFloatweightFloatbodyWeightFloatheadWeightFloateyesWeight>();
    
  //MethodArgumentFloatweightFloatbodyWeightFloatheadWeight_(weight:Float,(bodyWeight:Float),(headWeight:Float))
  [System.Serializable]
  private class MethodArgumentFloatweightFloatbodyWeightFloatheadWeight {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the three-argument SetLookAtWeight case.
    /// </summary>
    [HideInInspector] public int uin;
    public float weight;
    public float bodyWeight;
    public float headWeight;
  }

  /// <summary>
  /// Records for the three-argument SetLookAtWeight case.
  /// </summary>
  [SerializeField]
  List<MethodArgumentFloatweightFloatbodyWeightFloatheadWeight> MethodArgumentFloatweightFloatbodyWeightFloatheadWeightItems = new List<MethodArgumentFloatweightFloatbodyWeightFloatheadWeight>();
    
  //MethodArgumentFloatweightFloatbodyWeight_(weight:Float,(bodyWeight:Float))
  [System.Serializable]
  private class MethodArgumentFloatweightFloatbodyWeight {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the two-argument SetLookAtWeight case.
    /// </summary>
    [HideInInspector] public int uin;
    public float weight;
    public float bodyWeight;
  }

  /// <summary>
  /// Records for the two-argument SetLookAtWeight case.
  /// </summary>
  [SerializeField]
  List<MethodArgumentFloatweightFloatbodyWeight> MethodArgumentFloatweightFloatbodyWeightItems = new List<MethodArgumentFloatweightFloatbodyWeight>();
    
  //MethodArgumentFloatweight_(weight:Float)
  [System.Serializable]
  private class MethodArgumentFloatweight {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the one-argument SetLookAtWeight case.
    /// </summary>
    [HideInInspector] public int uin;
    public float weight;
  }

  /// <summary>
  /// Records for the one-argument SetLookAtWeight case.
  /// </summary>
  [SerializeField]
  List<MethodArgumentFloatweight> MethodArgumentFloatweightItems = new List<MethodArgumentFloatweight>();
    
  //MethodArgumentIntlayerIndexFloatweight_(layerIndex:Int,(weight:Float))
  [System.Serializable]
  private class MethodArgumentIntlayerIndexFloatweight {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the SetLayerWeight case.
    /// </summary>
    [HideInInspector] public int uin;
    /// <summary>
    /// Sent unchecked to SetLayerWeight, so it must be within the controller's layer range.
    /// </summary>
    public int layerIndex;
    public float weight;
  }

  /// <summary>
  /// Records for the SetLayerWeight case.
  /// </summary>
  [SerializeField]
  List<MethodArgumentIntlayerIndexFloatweight> MethodArgumentIntlayerIndexFloatweightItems = new List<MethodArgumentIntlayerIndexFloatweight>();
    
  //MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTimeFloattargetNormalizedTime_(matchPosition:Vector3,(matchRotation:Quaternion),(targetBodyPart:AvatarTarget),(weightMask:MatchTargetWeightMask),(startNormalizedTime:Float),(targetNormalizedTime:Float))
  [System.Serializable]
  private class MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTimeFloattargetNormalizedTime {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the six-argument MatchTarget case.
    /// </summary>
    [HideInInspector] public int uin;
    public Vector3 matchPosition;
    public Quaternion matchRotation;
    public AvatarTarget targetBodyPart;
    public MatchTargetWeightMask weightMask;
    /// <summary>
    /// This normalized time and the target normalized time below are both passed straight to
    /// MatchTarget.
    /// </summary>
    public float startNormalizedTime;
    public float targetNormalizedTime;
  }

  /// <summary>
  /// Records for the six-argument MatchTarget case.
  /// </summary>
  [SerializeField]
  List<MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTimeFloattargetNormalizedTime> MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTimeFloattargetNormalizedTimeItems = new List<MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTimeFloattargetNormalizedTime>();
    
  //MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTime_(matchPosition:Vector3,(matchRotation:Quaternion),(targetBodyPart:AvatarTarget),(weightMask:MatchTargetWeightMask),(startNormalizedTime:Float))
  [System.Serializable]
  private class MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTime {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the five-argument MatchTarget case.
    /// </summary>
    [HideInInspector] public int uin;
    public Vector3 matchPosition;
    public Quaternion matchRotation;
    public AvatarTarget targetBodyPart;
    public MatchTargetWeightMask weightMask;
    public float startNormalizedTime;
  }

  /// <summary>
  /// Records for the five-argument MatchTarget case.
  /// </summary>
  [SerializeField]
  List<MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTime> MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTimeItems = new List<MethodArgumentVector3matchPositionQuaternionmatchRotationAvatarTargettargetBodyPartMatchTargetWeightMaskweightMaskFloatstartNormalizedTime>();
    
  //MethodArgumentBoolcompleteMatch_(completeMatch:Bool)
  [System.Serializable]
  private class MethodArgumentBoolcompleteMatch {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the InterruptMatchTarget-with-flag case.
    /// </summary>
    [HideInInspector] public int uin;
    public bool completeMatch;
  }

  /// <summary>
  /// Records for the InterruptMatchTarget case that takes the completeMatch flag.
  /// </summary>
  [SerializeField]
  List<MethodArgumentBoolcompleteMatch> MethodArgumentBoolcompleteMatchItems = new List<MethodArgumentBoolcompleteMatch>();
    
  //MethodArgument
  [System.Serializable]
  private class MethodArgument {
    /// <summary>
    /// The record's only field. A matching uin alone triggers one of the four parameterless calls,
    /// depending on the step's label.
    /// </summary>
    [HideInInspector] public int uin;
  }

  /// <summary>
  /// Shared records for the parameterless InterruptMatchTarget, StartPlayback, StopPlayback and
  /// StopRecording cases.
  /// </summary>
  [SerializeField]
  List<MethodArgument> MethodArgumentItems = new List<MethodArgument>();
    
  //MethodArgumentFloatnormalizedTime_(normalizedTime:Float)
  [System.Serializable]
  private class MethodArgumentFloatnormalizedTime {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the ForceStateNormalizedTime case.
    /// </summary>
    [HideInInspector] public int uin;
    public float normalizedTime;
  }

  /// <summary>
  /// Records for the ForceStateNormalizedTime case.
  /// </summary>
  [SerializeField]
  List<MethodArgumentFloatnormalizedTime> MethodArgumentFloatnormalizedTimeItems = new List<MethodArgumentFloatnormalizedTime>();
    
  //MethodArgumentAvatarTargettargetIndexFloattargetNormalizedTime_(targetIndex:AvatarTarget,(targetNormalizedTime:Float))
  [System.Serializable]
  private class MethodArgumentAvatarTargettargetIndexFloattargetNormalizedTime {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the SetTarget case.
    /// </summary>
    [HideInInspector] public int uin;
    /// <summary>
    /// Despite its name, this holds an AvatarTarget value and is passed as the target of SetTarget.
    /// </summary>
    public AvatarTarget targetIndex;
    public float targetNormalizedTime;
  }

  /// <summary>
  /// Records for the SetTarget case.
  /// </summary>
  [SerializeField]
  List<MethodArgumentAvatarTargettargetIndexFloattargetNormalizedTime> MethodArgumentAvatarTargettargetIndexFloattargetNormalizedTimeItems = new List<MethodArgumentAvatarTargettargetIndexFloattargetNormalizedTime>();
    
  //MethodArgumentIntframeCount_(frameCount:Int)
  [System.Serializable]
  private class MethodArgumentIntframeCount {
    /// <summary>
    /// Key matched against ItemTable.itemNumber by the StartRecording case.
    /// </summary>
    [HideInInspector] public int uin;
    /// <summary>
    /// Passed as the frame count to StartRecording.
    /// </summary>
    public int frameCount;
  }

  /// <summary>
  /// Records for the StartRecording case, the last argument list in this class.
  /// </summary>
  [SerializeField]
  List<MethodArgumentIntframeCount> MethodArgumentIntframeCountItems = new List<MethodArgumentIntframeCount>();
    
}
