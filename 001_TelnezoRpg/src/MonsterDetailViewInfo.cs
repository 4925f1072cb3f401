/*
 * Caches the skinned mesh renderers of the monster passed to SetMonster and merges their bounds
 * into one box.
 */
using UnityEngine;
using TelnezoRpg;

public class MonsterDetailViewInfo : MonoBehaviour
{
    private Renderer[] mRenderer;
    private MonsterActor mMonsterActor;

    void Start()
	{
    }

    public void SetMonster(MonsterActor ma)
    {
        mMonsterActor = ma;
        if (mMonsterActor != null)
        {
            mRenderer = mMonsterActor.GetComponentsInChildren<SkinnedMeshRenderer>();
        }
    }

    private Bounds GetMonsterBounds()
    {
        if (mRenderer != null)
        {
            // The box starts as a zero-size point at this object's position, so the result always
            // contains that point as well as the meshes.
            Bounds totalBounds = new Bounds(gameObject.transform.position, Vector3.zero);
            foreach (Renderer renderer in mRenderer)
            {
                SkinnedMeshRenderer smr = (SkinnedMeshRenderer)renderer;
                // Makes each renderer keep its bounds up to date even when off screen, before
                // those bounds are read.
                smr.updateWhenOffscreen = true;
                totalBounds.Encapsulate(smr.bounds);
            }

            return totalBounds;
        }

        // Without a monster, returns a zero-size box at the origin.
        return new Bounds();
    }
}
