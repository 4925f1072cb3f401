/*
 * Selection ring that sits under one monster at a time. Select parents it to the monster and sizes
 * it, a second Select on the same monster clears it, and Hide parks it below the ground rather
 * than deactivating it.
 */
using UnityEngine;

public class BattleSelectMonster : MonoBehaviour
{
    private GameObject mSelectedMonster = null;
    public GameObject SelectedMonster { get { return mSelectedMonster; } }

    // Use this for initialization
    void Start()
    {
        Reset();
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void Reset()
    {
        mSelectedMonster = null;
        Hide();
    }

    public bool Select(GameObject go)
    {
        if (go == mSelectedMonster)
        {
            Reset();
            return false;
        }

        mSelectedMonster = go;

        gameObject.SetActive(true);
        // Parenting makes the ring follow the monster as it moves.
        gameObject.transform.parent = go.transform;
        Vector3 pos = mSelectedMonster.transform.position;
        pos.y = 0.02f;
        gameObject.transform.position = pos;

        float baseScale = 1f;
        BoxCollider col = go.GetComponent<BoxCollider>();
        if (col != null)
        {
            // Wider colliders give larger rings: a size.x of 3 gives 2, and 9 would give 4,
            // clamped to 3.
            baseScale = Mathf.Clamp(baseScale + (col.size.x / 3f), 1f, 3f);
        }
        gameObject.transform.localScale = new Vector3(baseScale, baseScale, baseScale);

        return true;
    }

    public void Hide()
    {
        gameObject.transform.parent = null;
        Vector3 pos = gameObject.transform.position;
        // Hiding drops the ring below the floor while it stays active.
        pos.y = -1f;
        gameObject.transform.position = pos;
    }
}
