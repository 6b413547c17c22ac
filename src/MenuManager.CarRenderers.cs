/*
 * Looks up the Renderer components of up to five car models held in visual1 to visual5 and stores
 * them in the matching visual1renderer to visual5renderer arrays, so other MenuManager code can
 * use them without searching the hierarchy again. GetRenderers reads each slot's type number,
 * Car1Type to Car5Type, and picks how many renderers to collect: types 1 and 4 yield the body and
 * the tail gate, while types 2, 3 and 5 to 12 yield only the body. Each slot has its own switch
 * and shares no state with the others. The type fields and visual objects must be set before the
 * call.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public partial class MenuManager : MonoBehaviour {
	
	/// <summary>
	/// Rebuilds all five renderer arrays in one pass and returns nothing; its only effect is on the
	/// five fields. Each matched case allocates a fresh array, so a reference to an earlier array
	/// held elsewhere is not updated, and readers should fetch the field again after calling. A
	/// type outside 1 to 12, such as 0 or 13, reaches the default branch and leaves that slot's
	/// field as it was, which may be an array from an earlier call for a different model.
	/// </summary>
	void GetRenderers(){
	// Slot one. The lookup path is fixed: the visual must have a child named Body, which has a
	// child BodyMesh, which has the named part. Transform.FindChild returns null when a name is
	// not found, so a missing level makes the next chained call throw a NullReferenceException,
	// ending the method before later slots are filled.
	switch(Car1Type){
		// Type 1 is one of the two types with a separate tail gate part, so the array is sized 2
		// to give index 1 a place.
		case 1: 
			visual1renderer = new Renderer[2];
			// Index 0 holds the body in every case of every slot, so code that only needs the main
			// body can read element 0 whatever the type. If the found object has no Renderer,
			// GetComponent returns null and that element is null without any error here.
			visual1renderer[0] = visual1.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			// Index 1 exists only for types 1 and 4 and holds the tail gate renderer: Car1Type = 4
			// gives a length-2 array {body, tailGate}, while Car1Type = 7 gives a length-1 array
			// {body}.
			visual1renderer[1] = visual1.transform.FindChild("Body").FindChild("BodyMesh").FindChild("tailGate").GetComponent<Renderer>();
			  break;
		// Cases 2, 3 and 5 to 12 are identical in every slot, a length-1 array holding only the
		// body, so a loop over one of these arrays visits one renderer for these models and two
		// for types 1 and 4.
		case 2:
			visual1renderer = new Renderer[1];
			visual1renderer[0] = visual1.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 3:
			visual1renderer = new Renderer[1];
			visual1renderer[0] = visual1.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 4:
			visual1renderer = new Renderer[2];
			visual1renderer[0] = visual1.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			visual1renderer[1] = visual1.transform.FindChild("Body").FindChild("BodyMesh").FindChild("tailGate").GetComponent<Renderer>();
			  break;
		case 5:
			visual1renderer = new Renderer[1];
			visual1renderer[0] = visual1.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 6:
			visual1renderer = new Renderer[1];
			visual1renderer[0] = visual1.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 7:
			visual1renderer = new Renderer[1];
			visual1renderer[0] = visual1.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 8:
			visual1renderer = new Renderer[1];
			visual1renderer[0] = visual1.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>(); 
			  break;
		case 9:
			visual1renderer = new Renderer[1];
			visual1renderer[0] = visual1.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>(); 
			  break;
		case 10:
			visual1renderer = new Renderer[1];
			visual1renderer[0] = visual1.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 11:
			visual1renderer = new Renderer[1];
			visual1renderer[0] = visual1.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>(); 
			  break;
		case 12:
			visual1renderer = new Renderer[1];
			visual1renderer[0] = visual1.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		// No match: the field is neither cleared nor reallocated.
		default: 
			break;
		}
		
	// Slot two uses the same type-to-parts table as slot one, reading Car2Type and searching under
	// visual2; because the slots share no state, their order does not change the results.
	switch(Car2Type){
		case 1: 
			// Same two-part layout as slot one's type 1: body at index 0, tail gate at index 1.
			visual2renderer = new Renderer[2];
			visual2renderer[0] = visual2.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			visual2renderer[1] = visual2.transform.FindChild("Body").FindChild("BodyMesh").FindChild("tailGate").GetComponent<Renderer>();
			  break;
		case 2:
			visual2renderer = new Renderer[1];
			visual2renderer[0] = visual2.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 3:
			visual2renderer = new Renderer[1];
			visual2renderer[0] = visual2.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 4:
			visual2renderer = new Renderer[2];
			visual2renderer[0] = visual2.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			visual2renderer[1] = visual2.transform.FindChild("Body").FindChild("BodyMesh").FindChild("tailGate").GetComponent<Renderer>();
			  break;
		case 5:
			visual2renderer = new Renderer[1];
			visual2renderer[0] = visual2.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 6:
			visual2renderer = new Renderer[1];
			visual2renderer[0] = visual2.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 7:
			visual2renderer = new Renderer[1];
			visual2renderer[0] = visual2.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 8:
			visual2renderer = new Renderer[1];
			visual2renderer[0] = visual2.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 9:
			visual2renderer = new Renderer[1];
			visual2renderer[0] = visual2.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 10:
			visual2renderer = new Renderer[1];
			visual2renderer[0] = visual2.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 11:
			visual2renderer = new Renderer[1];
			visual2renderer[0] = visual2.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 12:
			visual2renderer = new Renderer[1];
			visual2renderer[0] = visual2.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		// An unlisted Car2Type leaves visual2renderer holding whatever it held before, possibly
		// renderers from an earlier call.
		default: 
			break;
		}
		
	// Slot three, same mapping read from Car3Type and searched under visual3. Worked example:
	// Car3Type = 4 makes visual3renderer a new Renderer[2], fills index 0 from Body/BodyMesh/body
	// and index 1 from Body/BodyMesh/tailGate under visual3.
	switch(Car3Type){
		case 1: 
			visual3renderer = new Renderer[2];
			visual3renderer[0] = visual3.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			visual3renderer[1] = visual3.transform.FindChild("Body").FindChild("BodyMesh").FindChild("tailGate").GetComponent<Renderer>();
			  break;
		case 2:
			visual3renderer = new Renderer[1];
			visual3renderer[0] = visual3.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 3:
			visual3renderer = new Renderer[1];
			visual3renderer[0] = visual3.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		// Type 4 takes the same two-renderer layout as type 1.
		case 4:
			visual3renderer = new Renderer[2];
			visual3renderer[0] = visual3.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			visual3renderer[1] = visual3.transform.FindChild("Body").FindChild("BodyMesh").FindChild("tailGate").GetComponent<Renderer>();
			  break;
		case 5:
			visual3renderer = new Renderer[1];
			visual3renderer[0] = visual3.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 6:
			visual3renderer = new Renderer[1];
			visual3renderer[0] = visual3.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 7:
			visual3renderer = new Renderer[1];
			visual3renderer[0] = visual3.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 8:
			visual3renderer = new Renderer[1];
			visual3renderer[0] = visual3.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>(); 
			  break;
		case 9:
			visual3renderer = new Renderer[1];
			visual3renderer[0] = visual3.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>(); 
			  break;
		case 10:
			visual3renderer = new Renderer[1];
			visual3renderer[0] = visual3.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 11:
			visual3renderer = new Renderer[1];
			visual3renderer[0] = visual3.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>(); 
			  break;
		case 12:
			visual3renderer = new Renderer[1];
			visual3renderer[0] = visual3.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		// Unmatched Car3Type: visual3renderer is left unchanged.
		default: 
			break;
	}
		
	// Slot four, reading Car4Type and searching under visual4; if a lookup in slots one to three
	// threw, this switch is never reached and visual4renderer keeps its previous value.
	switch(Car4Type){
		case 1: 
			// Two-part layout again: body at index 0, tail gate at index 1.
			visual4renderer = new Renderer[2];
			visual4renderer[0] = visual4.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			visual4renderer[1] = visual4.transform.FindChild("Body").FindChild("BodyMesh").FindChild("tailGate").GetComponent<Renderer>();
			  break;
		case 2:
			visual4renderer = new Renderer[1];
			visual4renderer[0] = visual4.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 3:
			visual4renderer = new Renderer[1];
			visual4renderer[0] = visual4.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 4:
			visual4renderer = new Renderer[2];
			visual4renderer[0] = visual4.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			visual4renderer[1] = visual4.transform.FindChild("Body").FindChild("BodyMesh").FindChild("tailGate").GetComponent<Renderer>();
			  break;
		case 5:
			visual4renderer = new Renderer[1];
			visual4renderer[0] = visual4.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 6:
			visual4renderer = new Renderer[1];
			visual4renderer[0] = visual4.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 7:
			visual4renderer = new Renderer[1];
			visual4renderer[0] = visual4.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 8:
			visual4renderer = new Renderer[1];
			visual4renderer[0] = visual4.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>(); 
			  break;
		case 9:
			visual4renderer = new Renderer[1];
			visual4renderer[0] = visual4.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>(); 
			  break;
		case 10:
			visual4renderer = new Renderer[1];
			visual4renderer[0] = visual4.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 11:
			visual4renderer = new Renderer[1];
			visual4renderer[0] = visual4.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>(); 
			  break;
		case 12:
			visual4renderer = new Renderer[1];
			visual4renderer[0] = visual4.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		// Unmatched Car4Type: visual4renderer is left unchanged.
		default: 
			break;
	}
		
	// Last slot, reading Car5Type and searching under visual5; once this switch finishes, the
	// method returns with all five fields updated for the slots whose type matched a case.
	switch(Car5Type){
		case 1: 
			// Type 1 in slot five: body at index 0, tail gate at index 1, as in the other slots.
			visual5renderer = new Renderer[2];
			visual5renderer[0] = visual5.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			visual5renderer[1] = visual5.transform.FindChild("Body").FindChild("BodyMesh").FindChild("tailGate").GetComponent<Renderer>();
			  break;
		case 2:
			visual5renderer = new Renderer[1];
			visual5renderer[0] = visual5.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 3:
			visual5renderer = new Renderer[1];
			visual5renderer[0] = visual5.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 4:
			visual5renderer = new Renderer[2];
			visual5renderer[0] = visual5.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			visual5renderer[1] = visual5.transform.FindChild("Body").FindChild("BodyMesh").FindChild("tailGate").GetComponent<Renderer>();
			  break;
		case 5:
			visual5renderer = new Renderer[1];
			visual5renderer[0] = visual5.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 6:
			visual5renderer = new Renderer[1];
			visual5renderer[0] = visual5.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 7:
			visual5renderer = new Renderer[1];
			visual5renderer[0] = visual5.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 8:
			visual5renderer = new Renderer[1];
			visual5renderer[0] = visual5.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>(); 
			  break;
		case 9:
			visual5renderer = new Renderer[1];
			visual5renderer[0] = visual5.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>(); 
			  break;
		case 10:
			visual5renderer = new Renderer[1];
			visual5renderer[0] = visual5.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		case 11:
			visual5renderer = new Renderer[1];
			visual5renderer[0] = visual5.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>(); 
			  break;
		case 12:
			visual5renderer = new Renderer[1];
			visual5renderer[0] = visual5.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
			  break;
		// Falling through here ends the method with visual5renderer unchanged.
		default: 
			break;
	}
	}
	
	}
