/*
 * Drives an aiming indicator in two stages. In the "direction" stage, FixedUpdate swings the
 * object's z-rotation back and forth between -m_RotateDegrees and +m_RotateDegrees. After
 * SetPower, it instead moves the arrow's fillAmount up and down between 0 and 1, tinting it toward
 * m_maxColor. GetTrajectory and GetFactor report the current angle and fill. Start derives the
 * per-second rates that FixedUpdate uses.
 */
using UnityEngine;
using UnityEngine.UI;

public class JumpDistance : MonoBehaviour
{

    private int directionJump = -1;
    public float m_GrowInterval;
    private string directionPower;
    public Color m_startColor;

    public Color m_maxColor;

    public Color m_minColor;
	
	private string stage = "direction";

    public Image arrow;
    private float scaleFactor;

    public float m_RotateDegrees;
    public float m_RotateInterval;
    public GameObject fieball;
    
    private Renderer _renderer;
    private float currentRotation = 0;
    private float rotationFactor;
    private bool paused = false;


    public float GetTrajectory()
    {
        // Maps the angle to the range -1 to 1 with its sign flipped, so +m_RotateDegrees gives -1
        // and 0 degrees gives 0.
        return currentRotation / m_RotateDegrees * -1;
    }
    
    public void Reset()
    {
        directionPower = "grow";
        arrow.color = m_startColor;
    }

    public float GetFactor()
    {
        return arrow.fillAmount;
    }

    // Use this for initialization
    private void Start()
    {
        // Fill change per second, so with m_GrowInterval 2 the bar goes from 0 to 1 in two
        // seconds.
        scaleFactor = 1 / m_GrowInterval;
        Reset();
        _renderer = arrow.GetComponentInParent<Renderer>();
        transform.rotation = Quaternion.identity;
        currentRotation = 0;
        // Degrees per second, so one sweep from centre to a limit takes m_RotateInterval seconds.
        rotationFactor = m_RotateDegrees / m_RotateInterval;
    }

    public void SetDirection()
    {
        gameObject.SetActive(true);
        stage = "direction";
        arrow.color = m_startColor;
        arrow.fillAmount = 1f;
    }
    
    public void SetPower()
    {
        stage = "power";
        directionPower = "grow";
        arrow.fillAmount = 0.25f ;        
    }
    public void Hide()
    {
        gameObject.SetActive(false);    
    }

    private void Update()
    {
   
    }

    private void FixedUpdate()
    {
        if (stage == "direction")
        {
            
            float deg = rotationFactor * Time.fixedDeltaTime;
            if (directionJump == -1)
            {
                currentRotation -= deg;
            }
            else
            {
                currentRotation += deg;
            }
            // At a limit, snap exactly to it and reverse, which keeps overshoot from accumulating.
            // For example, with directionJump -1 the angle clamps to -m_RotateDegrees and then
            // counts up.
            if (Mathf.Abs(currentRotation) >= m_RotateDegrees)
            {
                currentRotation = m_RotateDegrees * directionJump;
                directionJump *= -1;
            }
            transform.rotation = Quaternion.Euler(0, 0, currentRotation);

            
        }else if (stage == "power")
        {

            float currentSize;
            float amount = scaleFactor * Time.fixedDeltaTime;
            if (directionPower == "grow")
            {
                currentSize = arrow.fillAmount + amount;
                if (currentSize >= 1f)
                {
                    directionPower = "shrink";
                    currentSize = 1f;

                }
            }
            else
            {

                currentSize = arrow.fillAmount - amount;
                if (currentSize <= 0f)
                {
                    directionPower = "grow";
                    currentSize = 0f;

                }
            }
            arrow.fillAmount = currentSize;
            // The colour depends only on the fill, so a fill of 0.5 sits halfway between
            // m_startColor and m_maxColor.
            arrow.color = Color.Lerp(m_startColor, m_maxColor, arrow.fillAmount);
        }
    }
}
