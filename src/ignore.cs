/*
 * Sets up a jointed figure so that its own parts do not collide with one another, then hands it
 * over to physics on the first hit. Start turns off collisions between chosen pairs of the eleven
 * part colliders. The first time a Player-, Stickman- or Wheel-tagged collider enters this
 * object's trigger, IsKinematic makes the first eleven bodies in kk non-kinematic, so gravity and
 * forces act on them. firstDmg keeps that from happening again, whether the release comes through
 * the trigger or a direct call.
 */
using UnityEngine;

public class ignore : MonoBehaviour
{
    public Transform Head;
    public Transform body1;
    public Transform body2;
    public Transform hend1;
    public Transform hend2;
    public Transform Bhend1;
    public Transform Bhend2;
    public Transform leg1;
    public Transform leg2;
    public Transform Bleg1;
    public Transform Bleg2;
    /// <summary>
    /// IsKinematic reads kk by index 0 to 10, so it needs at least eleven entries, each with a
    /// Rigidbody2D.
    /// </summary>
    public Transform[] kk;

   /// <summary>
   /// Set on the first call to IsKinematic and never cleared here, so the release happens at most
   /// once per instance.
   /// </summary>
   public bool firstDmg = false ;
    // Start is called before the first frame update
    void Start()
    {
      
        // Every referenced Transform must carry a Collider2D, which is looked up again for each
        // pair. These first calls keep hend1 off body1 and all four arm colliders off Head.
        Physics2D.IgnoreCollision(hend1.GetComponent<Collider2D>(), body1.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(hend1.GetComponent<Collider2D>(), Head.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(hend2.GetComponent<Collider2D>(), Head.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bhend1.GetComponent<Collider2D>(), Head.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bhend2.GetComponent<Collider2D>(), Head.GetComponent<Collider2D>());

        // The remaining hand and leg colliders are kept off body1, so all eight limbs now ignore
        // it.
        Physics2D.IgnoreCollision(hend2.GetComponent<Collider2D>(), body1.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bhend1.GetComponent<Collider2D>(), body1.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bhend2.GetComponent<Collider2D>(), body1.GetComponent<Collider2D>());

        Physics2D.IgnoreCollision(leg1.GetComponent<Collider2D>(), body1.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(leg2.GetComponent<Collider2D>(), body1.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bleg1.GetComponent<Collider2D>(), body1.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bleg2.GetComponent<Collider2D>(), body1.GetComponent<Collider2D>());

        // The same eight limbs are kept off body2.
        Physics2D.IgnoreCollision(hend1.GetComponent<Collider2D>(), body2.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(hend2.GetComponent<Collider2D>(), body2.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bhend1.GetComponent<Collider2D>(), body2.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bhend2.GetComponent<Collider2D>(), body2.GetComponent<Collider2D>());

        Physics2D.IgnoreCollision(leg1.GetComponent<Collider2D>(), body2.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(leg2.GetComponent<Collider2D>(), body2.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bleg1.GetComponent<Collider2D>(), body2.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bleg2.GetComponent<Collider2D>(), body2.GetComponent<Collider2D>());

        // Each front hand ignores each back hand.
        Physics2D.IgnoreCollision(hend1.GetComponent<Collider2D>(), Bhend1.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(hend2.GetComponent<Collider2D>(), Bhend1.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(hend1.GetComponent<Collider2D>(), Bhend2.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(hend2.GetComponent<Collider2D>(), Bhend2.GetComponent<Collider2D>());

        // Each of hend1 and hend2 ignores all four leg colliders.
        Physics2D.IgnoreCollision(hend1.GetComponent<Collider2D>(), leg1.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(hend2.GetComponent<Collider2D>(), leg2.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(hend1.GetComponent<Collider2D>(), Bleg1.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(hend2.GetComponent<Collider2D>(), Bleg2.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(hend1.GetComponent<Collider2D>(), Bleg2.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(hend1.GetComponent<Collider2D>(), leg2.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(hend2.GetComponent<Collider2D>(), Bleg1.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(hend2.GetComponent<Collider2D>(), leg1.GetComponent<Collider2D>());

        // Bhend1 and Bhend2 likewise ignore all four leg colliders.
        Physics2D.IgnoreCollision(Bhend1.GetComponent<Collider2D>(), leg1.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bhend2.GetComponent<Collider2D>(), leg1.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bhend1.GetComponent<Collider2D>(), Bleg1.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bhend2.GetComponent<Collider2D>(), Bleg1.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bhend1.GetComponent<Collider2D>(), leg2.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bhend2.GetComponent<Collider2D>(), leg2.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bhend1.GetComponent<Collider2D>(), Bleg2.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bhend2.GetComponent<Collider2D>(), Bleg2.GetComponent<Collider2D>());

        // Together with the next block, all six pairs among the four leg colliders are ignored.
        // Pairs never listed in Start still collide, such as Head with the bodies or legs, body1
        // with body2, hend1 with hend2, and Bhend1 with Bhend2.
        Physics2D.IgnoreCollision(Bleg1.GetComponent<Collider2D>(), Bleg2.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bleg1.GetComponent<Collider2D>(), leg2.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Bleg1.GetComponent<Collider2D>(), leg1.GetComponent<Collider2D>());

        Physics2D.IgnoreCollision(leg1.GetComponent<Collider2D>(), Bleg2.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(leg1.GetComponent<Collider2D>(), Bleg1.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(leg1.GetComponent<Collider2D>(), leg2.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(leg2.GetComponent<Collider2D>(), Bleg2.GetComponent<Collider2D>());
    }
    public void IsKinematic()
    {
        if (firstDmg == false)
        {
            // The count is fixed at 11 rather than kk.Length, so any entries past the eleventh are
            // left as they are.
            for (int i = 0; i < 11; i++)
            {
                kk[i].GetComponent<Rigidbody2D>().isKinematic = false;
            }
        }
        // Set even when the bodies were already released, so later calls change nothing.
        firstDmg = true;
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        // Only these three tags release the figure. Any other collider entering the trigger
        // changes nothing.
        if (col.tag =="Player" || col.tag =="Stickman" || col.tag =="Wheel")
        {
            if (firstDmg == false)
            {
                IsKinematic();
            }
        }
    }
}
