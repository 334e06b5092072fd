/*
 * Shows one of twenty level object groups when the scene starts and hides the rest. Start reads
 * the static levelselection.levelselected, which levelselection.ButtonClick sets to a value from 1
 * to 20 before it loads a scene. An if/else chain then runs the matching branch. That branch
 * switches on the group whose field has the same position in the list and switches off the other
 * nineteen. All twenty fields must be assigned in the Inspector. Update is empty, so the choice is
 * made only once per scene start.
 */
using UnityEngine;

public class levelbaseobjects : MonoBehaviour
{
	/// <summary>
	/// These are the twenty group roots, listed in level order. The position of a field in this
	/// list is the level number that enables it: the first field is level 1 and the last is level
	/// 20. Enabling or disabling a root also shows or hides every child object under it.
	/// </summary>
	public GameObject leveloneobjects;
	public GameObject leveltwoobjects;
	public GameObject levelthreeobjects;
	public GameObject levelfourobjects;
	public GameObject levelfiveobjects;
	public GameObject levelsixobjects;
	public GameObject levelsevenobjects;
	public GameObject leveleightobjects;
	public GameObject levelnineobjects;
	public GameObject leveltenobjects;
	public GameObject levelselevenobjects;
	public GameObject levelstwelveobjects;
	public GameObject levelsthirteenobjects;
	public GameObject levelsfourteenobjects;
	public GameObject levelsfifteenobjects;
	public GameObject levelssixteenobjects;
	public GameObject levelsseventeenobjects;
	public GameObject levelseightteenobjects;
	public GameObject levelsnineteenobjects;
	/// <summary>
	/// This twentieth field is the last one. A selected value above 20 matches no branch, so none
	/// of these fields is touched.
	/// </summary>
	public GameObject levelstwentyteenobjects;
	// Use this for initialization
	void Start ()
	{                 
		// The chain compares levelselected against 1, 2, 3 and so on, in order, and stops at the
		// first match. If the value is 0 (the static default when no level button was clicked in
		// this run), negative, or above 20, no branch runs. Every group then keeps the active
		// state it was saved with in the scene. Because this runs only in Start, changing
		// levelselected later does not switch the groups again.
		if (levelselection.levelselected == 1) {
			// Only this branch writes to the console. The other nineteen branches switch groups
			// without logging.
			Debug.Log ("level one object selected");
			// For level 1 the first field is set true before the other nineteen are set false. A
			// group's own OnEnable code runs at this call if the group was saved inactive.
			leveloneobjects.SetActive (true);
			leveltwoobjects.SetActive (false);
			levelthreeobjects.SetActive (false);
			levelfourobjects.SetActive (false);
			levelfiveobjects.SetActive (false);
			levelsixobjects.SetActive (false);
			levelsevenobjects.SetActive (false);
			leveleightobjects.SetActive (false);
			levelnineobjects.SetActive (false);
			leveltenobjects.SetActive (false);
			levelselevenobjects.SetActive (false);
			levelstwelveobjects.SetActive (false);
			levelsthirteenobjects.SetActive (false);
			levelsfourteenobjects.SetActive (false);
			levelsfifteenobjects.SetActive (false);
			levelssixteenobjects.SetActive (false);
			levelsseventeenobjects.SetActive (false);
			levelseightteenobjects.SetActive (false);
			levelsnineteenobjects.SetActive (false);
			// Each call acts on a different field. If two fields reference the same GameObject,
			// the later call in the branch decides that object's final state.
			levelstwentyteenobjects.SetActive (false);

		} else if (levelselection.levelselected == 2) {
			leveloneobjects.SetActive (false);
			// A value of 2 fails the first comparison and lands here. Only the second field is
			// enabled, and nothing is logged.
			leveltwoobjects.SetActive (true);
			levelthreeobjects.SetActive (false);
			levelfourobjects.SetActive (false);
			levelfiveobjects.SetActive (false);
			levelsixobjects.SetActive (false);
			levelsevenobjects.SetActive (false);
			leveleightobjects.SetActive (false);
			levelnineobjects.SetActive (false);
			leveltenobjects.SetActive (false);
			levelselevenobjects.SetActive (false);
			levelstwelveobjects.SetActive (false);
			levelsthirteenobjects.SetActive (false);
			levelsfourteenobjects.SetActive (false);
			levelsfifteenobjects.SetActive (false);
			levelssixteenobjects.SetActive (false);
			levelsseventeenobjects.SetActive (false);
			levelseightteenobjects.SetActive (false);
			levelsnineteenobjects.SetActive (false);
			levelstwentyteenobjects.SetActive (false);
		} else if (levelselection.levelselected == 3) {
			leveloneobjects.SetActive (false);
			leveltwoobjects.SetActive (false);
			// Every branch writes all twenty fields, so the result does not depend on which groups
			// were saved active in the scene. For level 3, only the third group is shown.
			levelthreeobjects.SetActive (true);
			levelfourobjects.SetActive (false);
			levelfiveobjects.SetActive (false);
			levelsixobjects.SetActive (false);
			levelsevenobjects.SetActive (false);
			leveleightobjects.SetActive (false);
			levelnineobjects.SetActive (false);
			leveltenobjects.SetActive (false);
			levelselevenobjects.SetActive (false);
			levelstwelveobjects.SetActive (false);
			levelsthirteenobjects.SetActive (false);
			levelsfourteenobjects.SetActive (false);
			levelsfifteenobjects.SetActive (false);
			levelssixteenobjects.SetActive (false);
			levelsseventeenobjects.SetActive (false);
			levelseightteenobjects.SetActive (false);
			levelsnineteenobjects.SetActive (false);
			levelstwentyteenobjects.SetActive (false);
		} else if (levelselection.levelselected == 4) {
			leveloneobjects.SetActive (false);
			leveltwoobjects.SetActive (false);
			levelthreeobjects.SetActive (false);
			// Worked example: levelselected 4 fails the comparisons with 1, 2 and 3, then matches
			// here. The result is levelfourobjects on and nineteen groups off.
			levelfourobjects.SetActive (true);
			levelfiveobjects.SetActive (false);
			levelsixobjects.SetActive (false);
			levelsevenobjects.SetActive (false);
			leveleightobjects.SetActive (false);
			levelnineobjects.SetActive (false);
			leveltenobjects.SetActive (false);
			levelselevenobjects.SetActive (false);
			levelstwelveobjects.SetActive (false);
			levelsthirteenobjects.SetActive (false);
			levelsfourteenobjects.SetActive (false);
			levelsfifteenobjects.SetActive (false);
			levelssixteenobjects.SetActive (false);
			levelsseventeenobjects.SetActive (false);
			levelseightteenobjects.SetActive (false);
			levelsnineteenobjects.SetActive (false);
			levelstwentyteenobjects.SetActive (false);
		} else if (levelselection.levelselected == 5) {
			leveloneobjects.SetActive (false);
			leveltwoobjects.SetActive (false);
			levelthreeobjects.SetActive (false);
			levelfourobjects.SetActive (false);
			// Disabling a group root also makes its whole hierarchy inactive, so the children of
			// the other groups disappear along with it. For level 5, only the fifth group stays
			// visible.
			levelfiveobjects.SetActive (true);
			levelsixobjects.SetActive (false);
			levelsevenobjects.SetActive (false);
			leveleightobjects.SetActive (false);
			levelnineobjects.SetActive (false);
			leveltenobjects.SetActive (false);
			levelselevenobjects.SetActive (false);
			levelstwelveobjects.SetActive (false);
			levelsthirteenobjects.SetActive (false);
			levelsfourteenobjects.SetActive (false);
			levelsfifteenobjects.SetActive (false);
			levelssixteenobjects.SetActive (false);
			levelsseventeenobjects.SetActive (false);
			levelseightteenobjects.SetActive (false);
			levelsnineteenobjects.SetActive (false);
			levelstwentyteenobjects.SetActive (false);
		} else if (levelselection.levelselected == 6) {
			leveloneobjects.SetActive (false);
			leveltwoobjects.SetActive (false);
			levelthreeobjects.SetActive (false);
			levelfourobjects.SetActive (false);
			levelfiveobjects.SetActive (false);
			// Scripts on groups switched off here stop receiving Update. If they were saved
			// active, their Awake has already run, because Awake runs for active objects before
			// any Start.
			levelsixobjects.SetActive (true);
			levelsevenobjects.SetActive (false);
			leveleightobjects.SetActive (false);
			levelnineobjects.SetActive (false);
			leveltenobjects.SetActive (false);
			levelselevenobjects.SetActive (false);
			levelstwelveobjects.SetActive (false);
			levelsthirteenobjects.SetActive (false);
			levelsfourteenobjects.SetActive (false);
			levelsfifteenobjects.SetActive (false);
			levelssixteenobjects.SetActive (false);
			levelsseventeenobjects.SetActive (false);
			levelseightteenobjects.SetActive (false);
			levelsnineteenobjects.SetActive (false);
			levelstwentyteenobjects.SetActive (false);
		} else if (levelselection.levelselected == 7) {
			leveloneobjects.SetActive (false);
			leveltwoobjects.SetActive (false);
			levelthreeobjects.SetActive (false);
			levelfourobjects.SetActive (false);
			levelfiveobjects.SetActive (false);
			levelsixobjects.SetActive (false);
			// An unassigned field throws at its own call, and the remaining calls in the branch do
			// not run. The fields after it keep their saved state. With value 7, only the seventh
			// group is meant to be on.
			levelsevenobjects.SetActive (true);
			leveleightobjects.SetActive (false);
			levelnineobjects.SetActive (false);
			leveltenobjects.SetActive (false);
			levelselevenobjects.SetActive (false);
			levelstwelveobjects.SetActive (false);
			levelsthirteenobjects.SetActive (false);
			levelsfourteenobjects.SetActive (false);
			levelsfifteenobjects.SetActive (false);
			levelssixteenobjects.SetActive (false);
			levelsseventeenobjects.SetActive (false);
			levelseightteenobjects.SetActive (false);
			levelsnineteenobjects.SetActive (false);
			levelstwentyteenobjects.SetActive (false);
		} else if (levelselection.levelselected == 8) {
			leveloneobjects.SetActive (false);
			leveltwoobjects.SetActive (false);
			levelthreeobjects.SetActive (false);
			levelfourobjects.SetActive (false);
			levelfiveobjects.SetActive (false);
			levelsixobjects.SetActive (false);
			levelsevenobjects.SetActive (false);
			// Level 8 follows the same pattern: the eighth field is set true, and the twelve
			// fields that follow it are set false after it.
			leveleightobjects.SetActive (true);
			levelnineobjects.SetActive (false);
			leveltenobjects.SetActive (false);
			levelselevenobjects.SetActive (false);
			levelstwelveobjects.SetActive (false);
			levelsthirteenobjects.SetActive (false);
			levelsfourteenobjects.SetActive (false);
			levelsfifteenobjects.SetActive (false);
			levelssixteenobjects.SetActive (false);
			levelsseventeenobjects.SetActive (false);
			levelseightteenobjects.SetActive (false);
			levelsnineteenobjects.SetActive (false);
			levelstwentyteenobjects.SetActive (false);
		} else if (levelselection.levelselected == 9) {
			leveloneobjects.SetActive (false);
			leveltwoobjects.SetActive (false);
			levelthreeobjects.SetActive (false);
			levelfourobjects.SetActive (false);
			levelfiveobjects.SetActive (false);
			levelsixobjects.SetActive (false);
			levelsevenobjects.SetActive (false);
			leveleightobjects.SetActive (false);
			// Value 9 needs eight failed comparisons before it reaches this branch. The ninth
			// group is enabled.
			levelnineobjects.SetActive (true);
			leveltenobjects.SetActive (false);
			levelselevenobjects.SetActive (false);
			levelstwelveobjects.SetActive (false);
			levelsthirteenobjects.SetActive (false);
			levelsfourteenobjects.SetActive (false);
			levelsfifteenobjects.SetActive (false);
			levelssixteenobjects.SetActive (false);
			levelsseventeenobjects.SetActive (false);
			levelseightteenobjects.SetActive (false);
			levelsnineteenobjects.SetActive (false);
			levelstwentyteenobjects.SetActive (false);
		} else if (levelselection.levelselected == 10) {
			leveloneobjects.SetActive (false);
			leveltwoobjects.SetActive (false);
			levelthreeobjects.SetActive (false);
			levelfourobjects.SetActive (false);
			levelfiveobjects.SetActive (false);
			levelsixobjects.SetActive (false);
			levelsevenobjects.SetActive (false);
			leveleightobjects.SetActive (false);
			levelnineobjects.SetActive (false);
			// Value 10 enables leveltenobjects, the tenth field. Every field before and after it
			// is switched off.
			leveltenobjects.SetActive (true);
			levelselevenobjects.SetActive (false);
			levelstwelveobjects.SetActive (false);
			levelsthirteenobjects.SetActive (false);
			levelsfourteenobjects.SetActive (false);
			levelsfifteenobjects.SetActive (false);
			levelssixteenobjects.SetActive (false);
			levelsseventeenobjects.SetActive (false);
			levelseightteenobjects.SetActive (false);
			levelsnineteenobjects.SetActive (false);
			levelstwentyteenobjects.SetActive (false);
		} else if (levelselection.levelselected == 11) {
			leveloneobjects.SetActive (false);
			leveltwoobjects.SetActive (false);
			levelthreeobjects.SetActive (false);
			levelfourobjects.SetActive (false);
			levelfiveobjects.SetActive (false);
			levelsixobjects.SetActive (false);
			levelsevenobjects.SetActive (false);
			leveleightobjects.SetActive (false);
			levelnineobjects.SetActive (false);
			leveltenobjects.SetActive (false);
			// Value 11 enables levelselevenobjects, the eleventh field in the list. The position
			// in the list, not the spelling of the name, decides which value selects it.
			levelselevenobjects.SetActive (true);
			levelstwelveobjects.SetActive (false);
			levelsthirteenobjects.SetActive (false);
			levelsfourteenobjects.SetActive (false);
			levelsfifteenobjects.SetActive (false);
			levelssixteenobjects.SetActive (false);
			levelsseventeenobjects.SetActive (false);
			levelseightteenobjects.SetActive (false);
			levelsnineteenobjects.SetActive (false);
			levelstwentyteenobjects.SetActive (false);
		} else if (levelselection.levelselected == 12) {
			leveloneobjects.SetActive (false);
			leveltwoobjects.SetActive (false);
			levelthreeobjects.SetActive (false);
			levelfourobjects.SetActive (false);
			levelfiveobjects.SetActive (false);
			levelsixobjects.SetActive (false);
			levelsevenobjects.SetActive (false);
			leveleightobjects.SetActive (false);
			levelnineobjects.SetActive (false);
			leveltenobjects.SetActive (false);
			levelselevenobjects.SetActive (false);
			// Value 12 enables the twelfth field, levelstwelveobjects. Every other group is hidden
			// even if it was saved active.
			levelstwelveobjects.SetActive (true);
			levelsthirteenobjects.SetActive (false);
			levelsfourteenobjects.SetActive (false);
			levelsfifteenobjects.SetActive (false);
			levelssixteenobjects.SetActive (false);
			levelsseventeenobjects.SetActive (false);
			levelseightteenobjects.SetActive (false);
			levelsnineteenobjects.SetActive (false);
			levelstwentyteenobjects.SetActive (false);
		} else if (levelselection.levelselected == 13) {
			leveloneobjects.SetActive (false);
			leveltwoobjects.SetActive (false);
			levelthreeobjects.SetActive (false);
			levelfourobjects.SetActive (false);
			levelfiveobjects.SetActive (false);
			levelsixobjects.SetActive (false);
			levelsevenobjects.SetActive (false);
			leveleightobjects.SetActive (false);
			levelnineobjects.SetActive (false);
			leveltenobjects.SetActive (false);
			levelselevenobjects.SetActive (false);
			levelstwelveobjects.SetActive (false);
			// Value 13 enables levelsthirteenobjects. The static value is kept across scene loads,
			// so the same group is chosen again on a reload unless ButtonClick sets a new number
			// first.
			levelsthirteenobjects.SetActive (true);
			levelsfourteenobjects.SetActive (false);
			levelsfifteenobjects.SetActive (false);
			levelssixteenobjects.SetActive (false);
			levelsseventeenobjects.SetActive (false);
			levelseightteenobjects.SetActive (false);
			levelsnineteenobjects.SetActive (false);
			levelstwentyteenobjects.SetActive (false);
		} else if (levelselection.levelselected == 14) {
			leveloneobjects.SetActive (false);
			leveltwoobjects.SetActive (false);
			levelthreeobjects.SetActive (false);
			levelfourobjects.SetActive (false);
			levelfiveobjects.SetActive (false);
			levelsixobjects.SetActive (false);
			levelsevenobjects.SetActive (false);
			leveleightobjects.SetActive (false);
			levelnineobjects.SetActive (false);
			leveltenobjects.SetActive (false);
			levelselevenobjects.SetActive (false);
			levelstwelveobjects.SetActive (false);
			levelsthirteenobjects.SetActive (false);
			// Value 14 enables the fourteenth field. Groups that were already inactive are set
			// false again, which leaves their state unchanged.
			levelsfourteenobjects.SetActive (true);
			levelsfifteenobjects.SetActive (false);
			levelssixteenobjects.SetActive (false);
			levelsseventeenobjects.SetActive (false);
			levelseightteenobjects.SetActive (false);
			levelsnineteenobjects.SetActive (false);
			levelstwentyteenobjects.SetActive (false);
		} else if (levelselection.levelselected == 15) {
			leveloneobjects.SetActive (false);
			leveltwoobjects.SetActive (false);
			levelthreeobjects.SetActive (false);
			levelfourobjects.SetActive (false);
			levelfiveobjects.SetActive (false);
			levelsixobjects.SetActive (false);
			levelsevenobjects.SetActive (false);
			leveleightobjects.SetActive (false);
			levelnineobjects.SetActive (false);
			leveltenobjects.SetActive (false);
			levelselevenobjects.SetActive (false);
			levelstwelveobjects.SetActive (false);
			levelsthirteenobjects.SetActive (false);
			levelsfourteenobjects.SetActive (false);
			// Value 15 enables levelsfifteenobjects, and all nineteen other roots are switched
			// off.
			levelsfifteenobjects.SetActive (true);
			levelssixteenobjects.SetActive (false);
			levelsseventeenobjects.SetActive (false);
			levelseightteenobjects.SetActive (false);
			levelsnineteenobjects.SetActive (false);
			levelstwentyteenobjects.SetActive (false);
		} else if (levelselection.levelselected == 16) {
			leveloneobjects.SetActive (false);
			leveltwoobjects.SetActive (false);
			levelthreeobjects.SetActive (false);
			levelfourobjects.SetActive (false);
			levelfiveobjects.SetActive (false);
			levelsixobjects.SetActive (false);
			levelsevenobjects.SetActive (false);
			leveleightobjects.SetActive (false);
			levelnineobjects.SetActive (false);
			leveltenobjects.SetActive (false);
			levelselevenobjects.SetActive (false);
			levelstwelveobjects.SetActive (false);
			levelsthirteenobjects.SetActive (false);
			levelsfourteenobjects.SetActive (false);
			levelsfifteenobjects.SetActive (false);
			// Value 16 enables levelssixteenobjects. Scripts in the hidden groups keep whatever
			// fields they had, because deactivating an object does not destroy it.
			levelssixteenobjects.SetActive (true);
			levelsseventeenobjects.SetActive (false);
			levelseightteenobjects.SetActive (false);
			levelsnineteenobjects.SetActive (false);
			levelstwentyteenobjects.SetActive (false);
		} else if (levelselection.levelselected == 17) {
			leveloneobjects.SetActive (false);
			leveltwoobjects.SetActive (false);
			levelthreeobjects.SetActive (false);
			levelfourobjects.SetActive (false);
			levelfiveobjects.SetActive (false);
			levelsixobjects.SetActive (false);
			levelsevenobjects.SetActive (false);
			leveleightobjects.SetActive (false);
			levelnineobjects.SetActive (false);
			leveltenobjects.SetActive (false);
			levelselevenobjects.SetActive (false);
			levelstwelveobjects.SetActive (false);
			levelsthirteenobjects.SetActive (false);
			levelsfourteenobjects.SetActive (false);
			levelsfifteenobjects.SetActive (false);
			levelssixteenobjects.SetActive (false);
			// Value 17 enables the seventeenth field, levelsseventeenobjects.
			levelsseventeenobjects.SetActive (true);
			levelseightteenobjects.SetActive (false);
			levelsnineteenobjects.SetActive (false);
			levelstwentyteenobjects.SetActive (false);
		} else if (levelselection.levelselected == 18) {
			leveloneobjects.SetActive (false);
			leveltwoobjects.SetActive (false);
			levelthreeobjects.SetActive (false);
			levelfourobjects.SetActive (false);
			levelfiveobjects.SetActive (false);
			levelsixobjects.SetActive (false);
			levelsevenobjects.SetActive (false);
			leveleightobjects.SetActive (false);
			levelnineobjects.SetActive (false);
			leveltenobjects.SetActive (false);
			levelselevenobjects.SetActive (false);
			levelstwelveobjects.SetActive (false);
			levelsthirteenobjects.SetActive (false);
			levelsfourteenobjects.SetActive (false);
			levelsfifteenobjects.SetActive (false);
			levelssixteenobjects.SetActive (false);
			levelsseventeenobjects.SetActive (false);
			// Value 18 enables levelseightteenobjects, the eighteenth entry in the field list.
			levelseightteenobjects.SetActive (true);
			levelsnineteenobjects.SetActive (false);
			levelstwentyteenobjects.SetActive (false);
		} else if (levelselection.levelselected == 19) {
			leveloneobjects.SetActive (false);
			leveltwoobjects.SetActive (false);
			levelthreeobjects.SetActive (false);
			levelfourobjects.SetActive (false);
			levelfiveobjects.SetActive (false);
			levelsixobjects.SetActive (false);
			levelsevenobjects.SetActive (false);
			leveleightobjects.SetActive (false);
			levelnineobjects.SetActive (false);
			leveltenobjects.SetActive (false);
			levelselevenobjects.SetActive (false);
			levelstwelveobjects.SetActive (false);
			levelsthirteenobjects.SetActive (false);
			levelsfourteenobjects.SetActive (false);
			levelsfifteenobjects.SetActive (false);
			levelssixteenobjects.SetActive (false);
			levelsseventeenobjects.SetActive (false);
			levelseightteenobjects.SetActive (false);
			// Value 19 enables levelsnineteenobjects, the next to last field.
			levelsnineteenobjects.SetActive (true);
			levelstwentyteenobjects.SetActive (false);
		} else if (levelselection.levelselected == 20) {
			leveloneobjects.SetActive (false);
			leveltwoobjects.SetActive (false);
			levelthreeobjects.SetActive (false);
			levelfourobjects.SetActive (false);
			levelfiveobjects.SetActive (false);
			levelsixobjects.SetActive (false);
			levelsevenobjects.SetActive (false);
			leveleightobjects.SetActive (false);
			levelnineobjects.SetActive (false);
			leveltenobjects.SetActive (false);
			levelselevenobjects.SetActive (false);
			levelstwelveobjects.SetActive (false);
			levelsthirteenobjects.SetActive (false);
			levelsfourteenobjects.SetActive (false);
			levelsfifteenobjects.SetActive (false);
			levelssixteenobjects.SetActive (false);
			levelsseventeenobjects.SetActive (false);
			levelseightteenobjects.SetActive (false);
			levelsnineteenobjects.SetActive (false);
			// Value 20 is the last branch and enables levelstwentyteenobjects. Any larger number
			// falls through the chain and leaves every group as it was saved.
			levelstwentyteenobjects.SetActive (true);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
