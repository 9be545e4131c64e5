/*
 * Detects a shake of the device from accelerometer readings and rolls three dice objects when one
 * is found. Update checks for a shake every frame, and a shake calls move. move plays a sound and
 * starts iTween moves and spins. When the first die finishes spinning, getResult stops the sound,
 * hides the prompt and gives each die a random face. resetShake must run before detection (Start
 * calls it), because it sets the filter factor and the squared threshold that ShakeDetector reads.
 */
using UnityEngine;
using UnityEngine.UI;

public class playGame : MonoBehaviour
{
    static int NAI;
    static int BAU = 1;
    static int GA = 2;
    static int TOM = 3;
    static int CA = 4;
    static int CUA = 5;
    public Text txtShake;
    int[] curentItems = { -1, -1, -1 };
    int r, r1, r2;
    int tong, tong1, tong2;
    public Sprite[] listImage;
    public GameObject obj1, obj2, obj3;
    public AudioSource sXoc;
    float posZDice;
    float posXDice;
    float posYDice;
    float posZDice1;
    float posXDice1;
    float posYDice1;
    float posZDice2;
    float posXDice2;
    float posYDice2;
    Vector3 acceleration;
    Vector3 deltaAcceleration;
    float accelerometerUpdateInterval = 1.0f / 60.0f;
    float lowPassKernelWidthInSeconds = 1.0f;
    float shakeDetectionThreshold = 1.5f;
    float lowPassFilterFactor;
    Vector3 lowPassValue;

    void Start()
    {
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 60;
        Camera.main.aspect = 0.5859375f;
        resetShake();
    }
    #region Shake
    void Update()
    {
        ShakeDetector();
    }

    public void move()
    {
        sXoc.Play();
        // Each die gets a random spin of 0–360 degrees and a random target point, with x in ±1.72
        // and y in −1.26 to 5.
        posZDice = Random.Range(0f, 360f);
        posYDice = Random.Range(-1.26f, 5);
        posXDice = Random.Range(-1.72f, 1.72f);

        posZDice1 = Random.Range(0f, 360f);
        posYDice1 = Random.Range(-1.26f, 5);
        posXDice1 = Random.Range(-1.72f, 1.72f);

        posZDice2 = Random.Range(0f, 360f);
        posYDice2 = Random.Range(-1.26f, 5);
        posXDice2 = Random.Range(-1.72f, 1.72f);

        iTween.MoveTo(obj1, iTween.Hash("y", posYDice, "x", posXDice, "time", 1f));
        // Only obj1's rotation has an oncomplete callback, so getResult runs once per roll. It
        // runs after the 1.5 s spin, which outlasts the 1 s moves.
        iTween.RotateBy(obj1, iTween.Hash("z", posZDice, "time", 1.5f, "oncomplete", "getResult", "oncompletetarget", this.gameObject));
        iTween.MoveTo(obj2, iTween.Hash("y", posYDice1, "x", posXDice1, "time", 1f));
        iTween.RotateBy(obj2, iTween.Hash("z", posZDice1, "time", 1.5f));
        iTween.MoveTo(obj3, iTween.Hash("y", posYDice2, "x", posXDice2, "time", 1f));
        iTween.RotateBy(obj3, iTween.Hash("z", posZDice2, "time", 1.5f));
    }

    public void getResult()
    {
        sXoc.Stop();
        txtShake.gameObject.SetActive(false);
        // The integer overload of Random.Range leaves out its upper bound, so each index falls in
        // 0 to Length−1, and two dice can show the same face.
        r = Random.Range(0, listImage.Length);
        r1 = Random.Range(0, listImage.Length);
        r2 = Random.Range(0, listImage.Length);
        curentItems[0] = r;
        curentItems[1] = r1;
        curentItems[2] = r2;

        obj1.GetComponent<SpriteRenderer>().sprite = listImage[curentItems[0]];
        obj2.GetComponent<SpriteRenderer>().sprite = listImage[curentItems[1]];
        obj3.GetComponent<SpriteRenderer>().sprite = listImage[curentItems[2]];
    }
    public void ShakeDetector()
    {
        //Get accelerometer data
        Vector3 acceleration = Input.acceleration;
        // Each frame the filtered value moves 1/60 of the way toward the new reading, so it
        // follows slow change such as gravity. Subtracting it leaves only the sudden part of the
        // motion.
        lowPassValue = Vector3.Lerp(lowPassValue, acceleration, lowPassFilterFactor);
        Vector3 deltaAcceleration = acceleration - lowPassValue;

        //Check threshold
        if (deltaAcceleration.sqrMagnitude >= shakeDetectionThreshold)
        {
            move();
        }
    }

    public void resetShake()
    {
        shakeDetectionThreshold = 1.5f;
        // With 1/60 s divided by a 1 s kernel, the factor is about 0.0167.
        lowPassFilterFactor = accelerometerUpdateInterval / lowPassKernelWidthInSeconds;
        lowPassValue = Vector3.zero;
        acceleration = Vector3.zero;
        deltaAcceleration = Vector3.zero;
        // Squaring turns 1.5 into 2.25, so ShakeDetector can compare sqrMagnitude against it and
        // skip a square root.
        shakeDetectionThreshold *= shakeDetectionThreshold;
        // Starting the filter at the current reading keeps the first delta near zero, so gravity
        // alone does not trigger a roll.
        lowPassValue = Input.acceleration;
    }
    #endregion
}
