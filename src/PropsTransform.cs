/*
 * Moves its object every frame along one local axis at a set speed. On a trigger contact with a
 * collider tagged PoliceCar, it blows up that car and removes itself. Two Inspector enums choose
 * the axis and the sign. The explosion step spawns the Explosion1 resource at the car, calls
 * ComeFlyWithMe on the car, plays a sound and sets the Police_Die animator flag on each active
 * object with that tag.
 */
using UnityEngine;

public class PropsTransform : MonoBehaviour {

    public enum moveDirection
    {
        x_axis,
        y_axis,
        z_axis
    }

    public enum Direction_NegativePositive
    {
        direction_nagtive,
        direction_positive
    }
    public moveDirection _moveDirection;
    public Direction_NegativePositive _direction_NegativePositive;
    /// <summary>
    /// Units per second, because Update multiplies it by Time.deltaTime. At speed 4 and 60 fps each
    /// frame adds about 0.067 to the chosen coordinate. A negative value reverses the chosen
    /// direction.
    /// </summary>
    public float speed;
    // Use this for initialization
    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {
        // localPosition is relative to the parent, so the motion follows the parent's axes rather
        // than world axes.
        switch (_moveDirection)
        {
            case moveDirection.x_axis:
                switch (_direction_NegativePositive)
                {
                    case Direction_NegativePositive.direction_nagtive:
                        transform.localPosition += new Vector3(-speed * Time.deltaTime, 0, 0);
                        break;
                    case Direction_NegativePositive.direction_positive:
                        transform.localPosition += new Vector3(speed * Time.deltaTime, 0, 0);
                        break;
                }
                break;
            case moveDirection.y_axis:
                switch (_direction_NegativePositive)
                {
                    case Direction_NegativePositive.direction_nagtive:
                        transform.localPosition += new Vector3(0, -speed * Time.deltaTime, 0);
                        break;
                    case Direction_NegativePositive.direction_positive:
                        transform.localPosition += new Vector3(0, speed * Time.deltaTime, 0);
                        break;
                }
                break;
            case moveDirection.z_axis:
                switch (_direction_NegativePositive)
                {
                    case Direction_NegativePositive.direction_nagtive:
                        transform.localPosition += new Vector3(0,0, -speed * Time.deltaTime);
                        break;
                    case Direction_NegativePositive.direction_positive:
                        transform.localPosition += new Vector3(0,0,speed * Time.deltaTime);
                        break;
                }
                break;
        }

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "PoliceCar")
        {
            // Resources.Load needs an asset named Explosion1 under a Resources folder. If it is
            // missing, Instantiate receives null and throws.
            Instantiate(Resources.Load("Explosion1"), other.transform.position, other.transform.rotation);
            // Throws if the car has no DestroyGameObject component, and the sound and animation
            // steps below then do not run.
            other.GetComponent<DestroyGameObject>().ComeFlyWithMe();
           GameObject.Find("SoundManagerGamePlay").SendMessage("HeavyExplosionSound", SendMessageOptions.DontRequireReceiver);
            // Only active objects are returned, and each match must carry an Animator or the loop
            // throws partway through.
            GameObject[] exitActors = GameObject.FindGameObjectsWithTag("Police_Die");
            foreach (GameObject _go in exitActors)
            {
                _go.GetComponent<Animator>().SetBool("Police_Die", true);
            }
            // Removed after 0.01 s. Until then Update keeps moving it, and another PoliceCar
            // contact would run the explosion again.
            Destroy(this.gameObject, 0.01f);
        }
        
    }
}
