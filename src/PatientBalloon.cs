/*
 * Displays up to three item images for a patient's need list. PutItems stores the info, caches the
 * need count, clears every slot and fills them in list order from GameItemDataBase, while
 * FixedUpdate calls it again whenever the count changes.
 */
using UnityEngine;
using System.Collections.Generic;

public class PatientBalloon : MonoBehaviour {

    public SpriteRenderer _renderItem1;
    public SpriteRenderer _renderItem2;
    public SpriteRenderer _renderItem3;
    public PatientInfo _infos;
    public int size;

	// Use this for initialization
	public void Awake () {
        _renderItem1.sprite = null;
        _renderItem2.sprite = null;
        _renderItem3.sprite = null;
	}

    public void PutItems(PatientInfo referenceInfos)
    {
        _infos = referenceInfos;
        // Only the count is cached, so a change that keeps the same count is not redrawn.
        size = referenceInfos._needList.Count;
        List<string> needs = referenceInfos._needList;
        _renderItem1.sprite = null;
        _renderItem2.sprite = null;
        _renderItem3.sprite = null;
        // An empty list deactivates the game object; the loop below then does nothing.
        if(needs.Count == 0)
        {
            this.gameObject.SetActive(false);
        }

        // Needs past the third are dropped: five needs fill slots one to three only.
        for (int i = 0; i < needs.Count; i++)
        {
            if (i == 0)
            {
                _renderItem1.sprite = GameItemDataBase.GetItemImage(needs[i]);
            }
            else if(i == 1)
            {
                _renderItem2.sprite = GameItemDataBase.GetItemImage(needs[i]);
            }
            else if(i == 2)
            {
                _renderItem3.sprite = GameItemDataBase.GetItemImage(needs[i]);
            }
        }
        
       
    }

    void FixedUpdate()
    {
        // Nothing is compared until PutItems has assigned _infos.
        if (_infos == null)
            return;
        if(this.size != _infos._needList.Count)
        {
            PutItems(_infos);
        }
    }


}
