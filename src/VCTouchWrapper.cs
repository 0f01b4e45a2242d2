// Creates a convenient mutable enriched touch data item

using UnityEngine;

public class VCTouchWrapper {
    public int fingerId;
    public TouchPhase phase;
    public Vector2 position;
    public Vector2 deltaPosition;
    
    /// <summary>
    /// Set and the position constructor turn this on. Reset and the default constructor clear it.
    /// </summary>
    public bool visited;
    public bool debugTouch;
    
    /// <summary>
    /// A wrapper from the default constructor (Canceled) or from Reset (Ended) counts as inactive.
    /// </summary>
    public bool Active {
        get { return phase == TouchPhase.Began || phase == TouchPhase.Moved || phase == TouchPhase.Stationary; }
    }
    
    public VCTouchWrapper() {
        this.visited = false;
        this.position = new Vector2();
        this.deltaPosition = new Vector2();
        this.phase = TouchPhase.Canceled;
        // A fingerId of -1 marks that no finger is assigned.
        this.fingerId = -1;
    }
    
    /// <summary>
    /// Builds a synthetic touch at the given position that is already in the Began phase with
    /// fingerId 0. debugTouch is left false.
    /// </summary>
    public VCTouchWrapper(Vector2 position) {
        this.visited = true;
        this.position = position;
        this.deltaPosition = new Vector2();
        this.fingerId = 0;
        this.phase = TouchPhase.Began;
    }
    
    public VCTouchWrapper(Touch touch) {
        this.Set(touch);
    }
   	
   	public void Reset() {
        this.visited = false;
        this.position = Vector2.zero;
        this.deltaPosition = Vector2.zero;
        this.phase = TouchPhase.Ended;
        this.fingerId = -1;
        this.debugTouch = false;
   	}
   	
    /// <summary>
    /// Copies the fields of the Unity Touch into this reusable object and leaves debugTouch
    /// unchanged.
    /// </summary>
    public void Set(Touch touch) {
        this.visited = true;
        this.position = touch.position;
        this.deltaPosition = touch.deltaPosition;
        this.phase = touch.phase;
        this.fingerId = touch.fingerId;
    }
}
