using UnityEngine;

public class Light_Void_Tutorial : MonoBehaviour
{
  public GameObject Prefab_Light_num; 
  
   public GameObject Distortion_Field;

   public Sprite s_;

   public SpriteRenderer G_Object;

    //사용할 사운드
    public string TAG;
    public string sfx;

     private void OnTriggerEnter2D(Collider2D Subject)
    {
        //만약 충돌한 오브젝트의 태그가 TAG와 같을 때
        if ((Subject.tag) == TAG)
        {
            //사운드 실행
            FindObjectOfType<Sfx_manager>().Play(sfx);
            //스프라이트 이미지 바뀌는 함수실행 (어두운 -> 밝기)
            G_Object.sprite = s_;
            //상호작용할 수 있는 노란색 오브젝트 오브젝트 디스트로션 프리펩 생성 함수
            Spawned();
            //본인 오브젝트(속해있는)의 레이어를 Distortion Field로 변경해준다(색이 사라지지 않는다는게 이 오브젝트의 특성)
            gameObject.layer = 13;
        }
    }

    //오브젝트가 제거될 때
     private void OnTriggerExit2D(Collider2D Subject)
    {
        if ((Subject.tag) == "Destroy_Obs")
        {
            // Destroy is deferred to the end of the frame, so the next line still runs.
            Destroy(gameObject);
            Destroy(Prefab_Light_num);
        }
    }
private void Spawned()
    {
        // Spawned unparented, so it stays after this object is destroyed.
        Instantiate(Distortion_Field, transform.position, Quaternion.identity);
    }

}
