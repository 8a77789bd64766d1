/*
 * Turns this object, each LateUpdate, to face a target picked from the saved "loadlevel"
 * preference and, on levels 3 to 10, from the static level_enabling.counter. Nothing turns until
 * the static follow_bool is set, which enable_it does six seconds after Awake schedules it. Start
 * hides the object on levels 11 and 12. Each frame the rotation moves only part of the way toward
 * the target, so the arrow swings smoothly rather than snapping.
 */
using UnityEngine;

public class ArrowPointer : MonoBehaviour {
    /// <summary>
    /// Levels 1 and 2 use a single Transform, while levels 3 to 10 use arrays indexed by
    /// level_enabling.counter. Each array needs as many entries as its level can index: two for
    /// levels 3 to 7, three for 8 and 9, and six for 10.
    /// </summary>
    public Transform L1_target, L2_target;
    public Transform[] L3_target;
    public Transform[] L4_target;
    public Transform[] L5_target;
    public Transform[] L6_target;
    public Transform[] L7_target;
    public Transform[] L8_target;
    public Transform[] L9_target;
    public Transform[] L10_target;
    public float RotationSpeed;
    Quaternion _lookRotation;
    Vector3 _direction;
    /// <summary>
    /// Static, so every ArrowPointer shares it: one instance's enable_it switches following on for
    /// all of them, and any instance's Awake or Start switches it off again.
    /// </summary>
    public static bool follow_bool;

    // Use this for initialization
    void Start()
    {
        if(PlayerPrefs.GetInt("loadlevel") == 11 || PlayerPrefs.GetInt("loadlevel") == 12)
            this.gameObject.SetActive(false);
        follow_bool = false;
    }

    void enable_it()
    {
        follow_bool = true;
    }

    void Awake()
    {
        // Following starts six seconds after Awake. Start runs later and clears the flag again,
        // but that does not cancel this pending call.
        Invoke("enable_it", 6f);
        follow_bool = false;
    }

	void LateUpdate()
    {
        if (follow_bool)
        {
            if (PlayerPrefs.GetInt("loadlevel") == 1)
            {
                _direction = (L1_target.position - transform.position).normalized;
            }
            else if (PlayerPrefs.GetInt("loadlevel") == 2)
            {
                _direction = (L2_target.position - transform.position).normalized;
            }
            else if (PlayerPrefs.GetInt("loadlevel") == 3)
            {
                // For levels 3 to 6, counter 0 selects the first target and any other counter
                // value selects the second.
                if (level_enabling.counter == 0)
                {
                    _direction = (L3_target[0].position - transform.position).normalized;
                }
                else
                {
                    _direction = (L3_target[1].position - transform.position).normalized;
                }
            }
            else if (PlayerPrefs.GetInt("loadlevel") == 4)
            {
                if (level_enabling.counter == 0)
                {
                    _direction = (L4_target[0].position - transform.position).normalized;
                }
                else
                {
                    _direction = (L4_target[1].position - transform.position).normalized;
                }
            }
            else if (PlayerPrefs.GetInt("loadlevel") == 5)
            {
                if (level_enabling.counter == 0)
                {
                    _direction = (L5_target[0].position - transform.position).normalized;
                }
                else
                {
                    _direction = (L5_target[1].position - transform.position).normalized;
                }
            }
            else if (PlayerPrefs.GetInt("loadlevel") == 6)
            {
                if (level_enabling.counter == 0)
                {
                    _direction = (L6_target[0].position - transform.position).normalized;
                }
                else
                {
                    _direction = (L6_target[1].position - transform.position).normalized;
                }
            }
            else if (PlayerPrefs.GetInt("loadlevel") == 7)
            {
                // Levels 7 to 9 handle only the listed counter values. Any other value leaves
                // _direction as it was last frame, so the arrow keeps turning toward the previous
                // target.
                if (level_enabling.counter == 0)
                {
                    _direction = (L7_target[0].position - transform.position).normalized;
                }
                else if (level_enabling.counter == 1)
                {
                    _direction = (L7_target[1].position - transform.position).normalized;
                }
            }
            else if (PlayerPrefs.GetInt("loadlevel") == 8)
            {
                if (level_enabling.counter == 0)
                {
                    _direction = (L8_target[0].position - transform.position).normalized;
                }
                else if (level_enabling.counter == 1)
                {
                    _direction = (L8_target[1].position - transform.position).normalized;
                }
                else if (level_enabling.counter == 2)
                {
                    _direction = (L8_target[2].position - transform.position).normalized;
                }
            }
            else if (PlayerPrefs.GetInt("loadlevel") == 9)
            {
                if (level_enabling.counter == 0)
                {
                    _direction = (L9_target[0].position - transform.position).normalized;
                }
                else if (level_enabling.counter == 1)
                {
                    _direction = (L9_target[1].position - transform.position).normalized;
                }
                else if (level_enabling.counter == 2)
                {
                    _direction = (L9_target[2].position - transform.position).normalized;
                }
            }
            else if (PlayerPrefs.GetInt("loadlevel") == 10)
            {
                if (level_enabling.counter == 0)
                {
                    _direction = (L10_target[0].position - transform.position).normalized;
                }
                else if (level_enabling.counter == 1)
                {
                    _direction = (L10_target[1].position - transform.position).normalized;
                }
                else if (level_enabling.counter == 2)
                {
                    _direction = (L10_target[2].position - transform.position).normalized;
                }
                else if (level_enabling.counter == 3)
                {
                    _direction = (L10_target[3].position - transform.position).normalized;
                }
                else if (level_enabling.counter == 4)
                {
                    _direction = (L10_target[4].position - transform.position).normalized;
                }
                else
                {
                    // Level 10 maps counter 0 to 4 to the matching index, and every other value,
                    // including 5 and above, to the sixth target.
                    _direction = (L10_target[5].position - transform.position).normalized;
                }
            }
            _lookRotation = Quaternion.LookRotation(_direction);

            // The interpolation fraction is Time.deltaTime times RotationSpeed. With RotationSpeed
            // 5 at 50 frames per second, t is 0.1, so each frame covers a tenth of the remaining
            // angle and the arrow eases in. A fraction of 1 or more snaps it straight to the
            // target.
            transform.rotation = Quaternion.Slerp(transform.rotation, _lookRotation, Time.deltaTime * RotationSpeed);
        }
    }
}
