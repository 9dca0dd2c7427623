/*
 * Refreshes every Level entry and shows or hides each one against Constant.MaxLevel.
 */
using UnityEngine;

public class Content : MonoBehaviour
{
    public Level [] levels;

    public void ChangeLevel()
    {
        foreach (Level level in levels)
        {
            level.ChangeLevel();

            // Above 24 hides and below 24 shows; a level exactly 24 matches neither test and keeps
            // whatever active state it had.
            if (level.GetLevel() > Constant.MaxLevel)
            {
                level.gameObject.SetActive(false);
            }
            if (level.GetLevel() < Constant.MaxLevel)
            {
                if (!level.gameObject.activeSelf)
                {
                    level.gameObject.SetActive(true);
                }                
            }
        }
    }
}
