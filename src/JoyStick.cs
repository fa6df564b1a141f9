/*
 * A screen-scaled virtual joystick. A press shows its two child objects and moves the joystick to
 * the pointer, but only while G_V_C.caozuoLingmingdu equals 3. Dragging moves a handle, clamped to
 * maxDis, and writes the axes to the static gvc_h and gvc_v. Releasing tweens the handle back to
 * center with DOTween and refreshes the axes each tween frame.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class JoyStick : MonoBehaviour,IDragHandler,IEndDragHandler,IBeginDragHandler
{
    public enum Bili
    {
        hBi,wBi
    }
    /// <summary>
    /// These static axis values are read elsewhere. Each stays within -1..1 because the handle
    /// offset is clamped to maxDis.
    /// </summary>
    public static float gvc_h, gvc_v;

    public float DoDis;
    public float maxDis;
    RectTransform childRectTrans;
    Coroutine coroutine;
    public GameObject firstChild;
    public GameObject secondChild;
    private float device_height;
    private float device_width;
    private float standard_height = 1136f;
    private float standard_width = 640f;
    private RectTransform rectTransform;
    public float width;
    public float height;
    public Bili biLi;

    void Awake()
    {
        device_height = Screen.height;
        device_width = Screen.width;
        rectTransform = GetComponent<RectTransform>();
        // For example, with hBi on a 568-pixel-tall screen the factor is 568/1136 = 0.5, which
        // halves the size, maxDis and DoDis.
        switch (biLi)
        {
            case Bili.hBi:
                rectTransform.sizeDelta = new Vector2(width * (device_height / standard_height), 
                    height * (device_height / standard_height));
                maxDis = maxDis * (device_height / standard_height);
                DoDis = DoDis * (device_height / standard_height);
                break;
            case Bili.wBi:
                rectTransform.sizeDelta = new Vector2(width * (device_width / standard_width),
                    height * (device_width / standard_width));
                maxDis = maxDis * (device_width / standard_width);
                DoDis = DoDis * (device_width / standard_width);
                break;
        }
    }
    void Start () 
    {
        // The handle is the first child of this transform, so that child must exist before any
        // drag.
        childRectTrans = transform.GetChild(0) as RectTransform;
        firstChild.SetActive(false);
        secondChild.SetActive(false);
    }
    void Update()
    {
        if (Input.GetMouseButtonDown(0) && G_V_C.caozuoLingmingdu == 3)
        {
            firstChild.SetActive(true);
            secondChild.SetActive(true);
            transform.position = Input.mousePosition;
        }
        if (Input.GetMouseButtonUp(0))
        {
            firstChild.SetActive(false);
            secondChild.SetActive(false);
        }
    }
    //开始拖拽
    public void OnBeginDrag(PointerEventData eventData)
    {
        if (coroutine != null)
        {
            StopCoroutine(coroutine);
            coroutine = null;
        }
        // This kills the running return tween so it stops pulling the handle against the new drag.
        childRectTrans.DOKill();
    }
    //拖拽中
    public void OnDrag(PointerEventData eventData)
    {
        Vector3 vec;
        if(RectTransformUtility.ScreenPointToWorldPointInRectangle(transform as RectTransform, eventData.position,
            eventData.pressEventCamera, out vec))
        {
            childRectTrans.position = vec;
            // For example, with maxDis 100 a handle at (120,160) is clamped to (60,80).
            childRectTrans.anchoredPosition = Vector2.ClampMagnitude(childRectTrans.anchoredPosition, maxDis);
            GetHV();
        }
    }
    //结束拖拽
    public void OnEndDrag(PointerEventData eventData)
    {
        childRectTrans.DOAnchorPos(Vector2.zero, 0.2f, false).OnUpdate(GetHV);
    }
    void GetHV()
    {
        // A handle closer than DoDis to the center gives zero axes. Otherwise (60,80) with maxDis
        // 100 gives h 0.6 and v 0.8.
        if (Vector2.Distance(childRectTrans.position, transform.position) >= DoDis)
        {
            gvc_h = childRectTrans.anchoredPosition.x / maxDis;
            gvc_v = childRectTrans.anchoredPosition.y / maxDis;
        }
        else
        {
            gvc_v = 0;
            gvc_h = 0;
        }
    }
}
