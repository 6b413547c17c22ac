using UnityEngine;
#if UNITY_ADS
using UnityEngine.Advertisements;
#endif
public partial class MenuManager : MonoBehaviour
{
  void InitAllCars()
  {
    switch (Car1Type)
    {
      case 1:
        visual1 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual1"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 2:
        visual1 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual2"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 3:
        visual1 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual3"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 4:
        visual1 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual4"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 5:
        visual1 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual5"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 6:
        visual1 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual6"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 7:
        visual1 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual7"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 8:
        visual1 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual8"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 9:
        visual1 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual9"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 10:
        visual1 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual10"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 11:
        visual1 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual11"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 12:
        visual1 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual12"), carPosTransform.position, carPosTransform.rotation);
        break;
    }

    switch (Car2Type)
    {
      case 1:
        visual2 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual1"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 2:
        visual2 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual2"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 3:
        visual2 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual3"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 4:
        visual2 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual4"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 5:
        visual2 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual5"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 6:
        visual2 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual6"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 7:
        visual2 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual7"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 8:
        visual2 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual8"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 9:
        visual2 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual9"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 10:
        visual2 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual10"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 11:
        visual2 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual11"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 12:
        visual2 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual12"), carPosTransform.position, carPosTransform.rotation);
        break;
    }

    switch (Car3Type)
    {
      case 1:
        visual3 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual1"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 2:
        visual3 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual2"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 3:
        visual3 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual3"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 4:
        visual3 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual4"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 5:
        visual3 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual5"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 6:
        visual3 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual6"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 7:
        visual3 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual7"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 8:
        visual3 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual8"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 9:
        visual3 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual9"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 10:
        visual3 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual10"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 11:
        visual3 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual11"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 12:
        visual3 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual12"), carPosTransform.position, carPosTransform.rotation);
        break;
    }

    switch (Car4Type)
    {
      case 1:
        visual4 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual1"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 2:
        visual4 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual2"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 3:
        visual4 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual3"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 4:
        visual4 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual4"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 5:
        visual4 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual5"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 6:
        visual4 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual6"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 7:
        visual4 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual7"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 8:
        visual4 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual8"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 9:
        visual4 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual9"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 10:
        visual4 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual10"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 11:
        visual4 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual11"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 12:
        visual4 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual12"), carPosTransform.position, carPosTransform.rotation);
        break;
    }

    switch (Car5Type)
    {
      case 1:
        visual5 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual1"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 2:
        visual5 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual2"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 3:
        visual5 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual3"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 4:
        visual5 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual4"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 5:
        visual5 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual5"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 6:
        visual5 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual6"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 7:
        visual5 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual7"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 8:
        visual5 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual8"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 9:
        visual5 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual9"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 10:
        visual5 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual10"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 11:
        visual5 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual11"), carPosTransform.position, carPosTransform.rotation);
        break;
      case 12:
        visual5 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual12"), carPosTransform.position, carPosTransform.rotation);
        break;
    }


    PositionVisuals();
    GetRenderers();

  }
  void PositionVisuals()
  {
    switch (Car1Type)
    {
      case 1:
        visual1.transform.position = new Vector3(visual1.transform.position.x, 0.91f, visual1.transform.position.x);
        break;
      case 2:
        visual1.transform.position = new Vector3(visual1.transform.position.x, 0.91f, visual1.transform.position.x);
        break;
      case 3:
        visual1.transform.position = new Vector3(visual1.transform.position.x, 0.44f, visual1.transform.position.x);
        break;
      case 4:
        visual1.transform.position = new Vector3(visual1.transform.position.x, 0.87f, visual1.transform.position.x);
        break;
      case 5:
        visual1.transform.position = new Vector3(visual1.transform.position.x, 0.56f, visual1.transform.position.x);
        break;
      case 6:
        visual1.transform.position = new Vector3(visual1.transform.position.x, 0.44f, visual1.transform.position.x);
        break;
      case 7:
        visual1.transform.position = new Vector3(visual1.transform.position.x, 0.06f, visual1.transform.position.x);
        break;
      case 8:
        visual1.transform.position = new Vector3(visual1.transform.position.x, 0.03f, visual1.transform.position.x);
        break;
      case 9:
        visual1.transform.position = new Vector3(visual1.transform.position.x, 0.08f, visual1.transform.position.x);
        break;
      case 10:
        visual1.transform.position = new Vector3(visual1.transform.position.x, 0.56f, visual1.transform.position.x);
        break;
      case 11:
        visual1.transform.position = new Vector3(visual1.transform.position.x, 0.51f, visual1.transform.position.x);
        break;
      case 12:
        visual1.transform.position = new Vector3(visual1.transform.position.x, 0.58f, visual1.transform.position.x);
        break;
    }
    switch (Car2Type)
    {
      case 1:
        visual2.transform.position = new Vector3(visual2.transform.position.x, 0.91f, visual2.transform.position.x);
        break;
      case 2:
        visual2.transform.position = new Vector3(visual2.transform.position.x, 0.91f, visual2.transform.position.x);
        break;
      case 3:
        visual2.transform.position = new Vector3(visual2.transform.position.x, 0.44f, visual2.transform.position.x);
        break;
      case 4:
        visual2.transform.position = new Vector3(visual2.transform.position.x, 0.87f, visual2.transform.position.x);
        break;
      case 5:
        visual2.transform.position = new Vector3(visual2.transform.position.x, 0.56f, visual2.transform.position.x);
        break;
      case 6:
        visual2.transform.position = new Vector3(visual2.transform.position.x, 0.44f, visual2.transform.position.x);
        break;
      case 7:
        visual2.transform.position = new Vector3(visual2.transform.position.x, 0.06f, visual2.transform.position.x);
        break;
      case 8:
        visual2.transform.position = new Vector3(visual2.transform.position.x, 0.03f, visual2.transform.position.x);
        break;
      case 9:
        visual2.transform.position = new Vector3(visual2.transform.position.x, 0.08f, visual2.transform.position.x);
        break;
      case 10:
        visual2.transform.position = new Vector3(visual2.transform.position.x, 0.56f, visual2.transform.position.x);
        break;
      case 11:
        visual2.transform.position = new Vector3(visual2.transform.position.x, 0.51f, visual2.transform.position.x);
        break;
      case 12:
        visual2.transform.position = new Vector3(visual2.transform.position.x, 0.58f, visual2.transform.position.x);
        break;
    }
    switch (Car3Type)
    {
      case 1:
        visual3.transform.position = new Vector3(visual3.transform.position.x, 0.91f, visual3.transform.position.x);
        break;
      case 2:
        visual3.transform.position = new Vector3(visual3.transform.position.x, 0.91f, visual3.transform.position.x);
        break;
      case 3:
        visual3.transform.position = new Vector3(visual3.transform.position.x, 0.44f, visual3.transform.position.x);
        break;
      case 4:
        visual3.transform.position = new Vector3(visual3.transform.position.x, 0.87f, visual3.transform.position.x);
        break;
      case 5:
        visual3.transform.position = new Vector3(visual3.transform.position.x, 0.56f, visual3.transform.position.x);
        break;
      case 6:
        visual3.transform.position = new Vector3(visual3.transform.position.x, 0.44f, visual3.transform.position.x);
        break;
      case 7:
        visual3.transform.position = new Vector3(visual3.transform.position.x, 0.06f, visual3.transform.position.x);
        break;
      case 8:
        visual3.transform.position = new Vector3(visual3.transform.position.x, 0.03f, visual3.transform.position.x);
        break;
      case 9:
        visual3.transform.position = new Vector3(visual3.transform.position.x, 0.08f, visual3.transform.position.x);
        break;
      case 10:
        visual3.transform.position = new Vector3(visual3.transform.position.x, 0.56f, visual3.transform.position.x);
        break;
      case 11:
        visual3.transform.position = new Vector3(visual3.transform.position.x, 0.51f, visual3.transform.position.x);
        break;
      case 12:
        visual3.transform.position = new Vector3(visual3.transform.position.x, 0.58f, visual3.transform.position.x);
        break;
    }
    switch (Car4Type)
    {
      case 1:
        visual4.transform.position = new Vector3(visual4.transform.position.x, 0.91f, visual4.transform.position.x);
        break;
      case 2:
        visual4.transform.position = new Vector3(visual4.transform.position.x, 0.91f, visual4.transform.position.x);
        break;
      case 3:
        visual4.transform.position = new Vector3(visual4.transform.position.x, 0.44f, visual4.transform.position.x);
        break;
      case 4:
        visual4.transform.position = new Vector3(visual4.transform.position.x, 0.87f, visual4.transform.position.x);
        break;
      case 5:
        visual4.transform.position = new Vector3(visual4.transform.position.x, 0.56f, visual4.transform.position.x);
        break;
      case 6:
        visual4.transform.position = new Vector3(visual4.transform.position.x, 0.44f, visual4.transform.position.x);
        break;
      case 7:
        visual4.transform.position = new Vector3(visual4.transform.position.x, 0.06f, visual4.transform.position.x);
        break;
      case 8:
        visual4.transform.position = new Vector3(visual4.transform.position.x, 0.03f, visual4.transform.position.x);
        break;
      case 9:
        visual4.transform.position = new Vector3(visual4.transform.position.x, 0.08f, visual4.transform.position.x);
        break;
      case 10:
        visual4.transform.position = new Vector3(visual4.transform.position.x, 0.56f, visual4.transform.position.x);
        break;
      case 11:
        visual4.transform.position = new Vector3(visual4.transform.position.x, 0.51f, visual4.transform.position.x);
        break;
      case 12:
        visual4.transform.position = new Vector3(visual4.transform.position.x, 0.58f, visual4.transform.position.x);
        break;
    }
    switch (Car5Type)
    {
      case 1:
        visual5.transform.position = new Vector3(visual5.transform.position.x, 0.91f, visual5.transform.position.x);
        break;
      case 2:
        visual5.transform.position = new Vector3(visual5.transform.position.x, 0.91f, visual5.transform.position.x);
        break;
      case 3:
        visual5.transform.position = new Vector3(visual5.transform.position.x, 0.44f, visual5.transform.position.x);
        break;
      case 4:
        visual5.transform.position = new Vector3(visual5.transform.position.x, 0.87f, visual5.transform.position.x);
        break;
      case 5:
        visual5.transform.position = new Vector3(visual5.transform.position.x, 0.56f, visual5.transform.position.x);
        break;
      case 6:
        visual5.transform.position = new Vector3(visual5.transform.position.x, 0.44f, visual5.transform.position.x);
        break;
      case 7:
        visual5.transform.position = new Vector3(visual5.transform.position.x, 0.06f, visual5.transform.position.x);
        break;
      case 8:
        visual5.transform.position = new Vector3(visual5.transform.position.x, 0.03f, visual5.transform.position.x);
        break;
      case 9:
        visual5.transform.position = new Vector3(visual5.transform.position.x, 0.08f, visual5.transform.position.x);
        break;
      case 10:
        visual5.transform.position = new Vector3(visual5.transform.position.x, 0.56f, visual5.transform.position.x);
        break;
      case 11:
        visual5.transform.position = new Vector3(visual5.transform.position.x, 0.51f, visual5.transform.position.x);
        break;
      case 12:
        visual5.transform.position = new Vector3(visual5.transform.position.x, 0.58f, visual5.transform.position.x);
        break;
    }

    visual1.transform.SetParent(carPosTransform);
    visual2.transform.SetParent(carPosTransform);
    visual3.transform.SetParent(carPosTransform);
    visual4.transform.SetParent(carPosTransform);
    visual5.transform.SetParent(carPosTransform);
    visual1.transform.localPosition = new Vector3(0f, visual1.transform.localPosition.y, 0f);
    visual2.transform.localPosition = new Vector3(0f, visual2.transform.localPosition.y, 0f);
    visual3.transform.localPosition = new Vector3(0f, visual3.transform.localPosition.y, 0f);
    visual4.transform.localPosition = new Vector3(0f, visual4.transform.localPosition.y, 0f);
    visual5.transform.localPosition = new Vector3(0f, visual5.transform.localPosition.y, 0f);

  }
}
