/*
 * Runs the level exit. When the player touches it, the player is pinned here, its movement script
 * and Rigidbody2D are removed or disabled, and the fragment check decides checkpoint_5.
 * FixedUpdate then spins the background faster and shrinks the player. When the player's x scale
 * reaches zero, it saves through Date_0 on the "PlayerManager" object and loads a scene chosen by
 * bingTuGO.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Go_5 : MonoBehaviour
{
    //声明变量
    //角色
    public GameObject player_5_go;
    //背景角色
    public GameObject playerbg_5_go;
    //角色死亡
    public GameObject playerDie_5_go;
    //碎片
    public Fragment_5 fragment_5_go;
    //过关声音
    public AudioClip blueJiguan_5_go;
    //角色管理
    GameObject playerManager_5_go;
    //旋转速度
    float rotateSpeed_5_go;
    //过关判断
    bool isrunning_5_go;
    //一次只产生一次声音
    bool musicOne_5_go = true;
    //过关判断 选择跳转场景
    Date_0 playerControl_5_go;

    void Start()
    {
        //场景初始化开始 场景应用
        //旋转速度
        rotateSpeed_5_go = 600;
        //查找角色
        playerManager_5_go = GameObject.Find("PlayerManager");
        //人物管理
        playerControl_5_go = playerManager_5_go.gameObject.GetComponent<Date_0>();
        //场景初始化结束
    }

    void FixedUpdate()
    {
        //过关执行事件
        if (isrunning_5_go)
        {
            //旋转与缩小 角色与背景速度
            rotateSpeed_5_go += 5;
            // The spin speed starts at 600 and gains 5 each step, so it accelerates throughout the
            // exit animation.
            playerbg_5_go.transform.Rotate(new Vector3(0, 0, 1) * rotateSpeed_5_go * Time.deltaTime);
            //角色大小变化
            player_5_go.transform.localScale -= new Vector3(0.002f, 0.002f, 0);
        }
        // 过关后进入某个场景

        if (player_5_go.transform.localScale.x <= 0)
        {
            //跳转到房间
            if (playerControl_5_go.bingTuGO)
            {
                // bingTuGO true sends the player to "Game007"; otherwise "Game006" is loaded. Save
                // runs first in both cases.
                playerControl_5_go.Save();
                SceneManager.LoadScene("Game007");
            }
            //跳转到下一关
            else
            {
                playerControl_5_go.Save();
                SceneManager.LoadScene("Game006");
            }
        }
    }
    //碰撞触发
    private void OnTriggerEnter2D(Collider2D collision)
    {
        //判断碰撞物体与角色匹配 过关执行动作
        if (player_5_go == collision.gameObject)
        {
            //角色固定
            player_5_go.transform.position = gameObject.transform.position;
            //角色脚本禁用
            player_5_go.GetComponent<Player_5>().enabled = false;
            //判断过关
            playerControl_5_go.go_5 = true;
            //角色旋转停止变化
            isrunning_5_go = true;
            //角色死亡显示
            playerDie_5_go.gameObject.SetActive(true);
            //关卡五是个例外 刚体，碰撞器需要始终为true所以需要把rigidbody2d碰撞体移除来控制物体的坠落
            //角色需要固定无法移动
            Destroy(player_5_go.GetComponent<Rigidbody2D>());
            //调用播放声音
            PlayHeartAudio_5();
            //判断碎片是否收集 关卡解锁
            if (!fragment_5_go.isrunning_5_fragment)
            {
                // The checkpoint is only set when the fragment's flag is false, that is, when it
                // was collected before reaching the exit.
                playerControl_5_go.checkpoint_5 = 1;
            }
        }
    }
    //碰撞触发 播放声音
    void PlayHeartAudio_5()
    {
        if (musicOne_5_go)
        {
            player_5_go.GetComponent<AudioSource>().PlayOneShot(blueJiguan_5_go);
            musicOne_5_go = false;
        }
    }
}
