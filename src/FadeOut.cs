/*
 * Keeps a CanvasGroup visible for Stay_Time seconds, then lowers its alpha by FadeSpeed per
 * second; once alpha falls below 0.05 it is set to zero and the timer and flag reset, so raising
 * alpha again replays the hold-then-fade cycle.
 */
using UnityEngine;

public class FadeOut : MonoBehaviour
{
    public float FadeSpeed = 1f;
    public float Stay_Time = 0.5f;
    private float Stay_time_now;
    private bool FadeBegain;
    void Start()
    {

    }

    void Update()
    {

        //字逐渐消失
        if (transform.GetComponent<CanvasGroup>().alpha > 0)
        {
            //字一开始停留一段时间
            if (!FadeBegain)
            {
                Stay_time_now += Time.deltaTime;
                if (Stay_time_now >= Stay_Time)
                {
                    FadeBegain = true;
                }
            }
            //开始透明度减少
            if (FadeBegain)
            {
                // At FadeSpeed 1 and 60 frames per second, alpha drops about 0.017 per frame and
                // is gone about one second after the hold ends.
                transform.GetComponent<CanvasGroup>().alpha = transform.GetComponent<CanvasGroup>().alpha - FadeSpeed * Time.deltaTime;
                if (transform.GetComponent<CanvasGroup>().alpha < 0.05f)
                {
                    transform.GetComponent<CanvasGroup>().alpha = 0;
                    Stay_time_now = 0;
                    FadeBegain = false;
                }
            }

        }

    }


}
