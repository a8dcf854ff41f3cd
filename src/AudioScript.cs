/*
 * Creates one AudioSource per clip on this GameObject during Awake, then plays them by integer
 * code through playMusic, gated by StaticVariables.soundsEnabled. The sources live in private
 * fields, so playMusic, playButtonClickSound and stopWalkingSound rely on Awake having run first.
 * Code -1 plays background music, -2 stops it, and 0 to 16 except 10 each play one effect; any
 * other code does nothing.
 */
using UnityEngine;

public class AudioScript : MonoBehaviour {

	public AudioClip TreeClip,CarCollisonClip,bgMusic,HouseCollisionClip,ContainerCollisionClip,SignBoardClip,HydrantsClip,
	TrashCollisionClip,buttonClick,FenceCollisionClip,walkClip,runClip,BrickWallCollisionClip,MailBoxClip,MetalFenceClip,
	StreetLightsClip,BarrelClip,woodenclip;
	private AudioSource TreeSource,CarCollisonSource,bgMusicAudioSource,HouseCollisionSource,ContainerCollisionSource,
	SignBoardSource,HydrantsSource,TrashCollisionSource,buttonClickSource,FenceCollisionSource,walkSource,runSource,
	MailBoxSource,BrickWallCollisionSource,MetalFenceSource,StreetLightsSource,BarrelSource,woodenSource;

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Each call adds a new AudioSource component rather than reusing one, so calling it again for
	/// the same clip leaves extra sources on the GameObject.
	/// </summary>
	AudioSource getAudioSource(AudioClip clip, bool loop, bool playAwake, float vol){
		AudioSource newAudio = gameObject.AddComponent<AudioSource>();
		newAudio.clip = clip;
		newAudio.loop = loop;
		newAudio.playOnAwake = playAwake;
		newAudio.volume = vol;
		return newAudio;
	}

	/// <summary>
	/// Background music is the only source set to loop and play on awake, so it starts by itself at
	/// volume 0.5; every effect has loop and playOnAwake off and waits for playMusic.
	/// </summary>
	void Awake(){
		bgMusicAudioSource = getAudioSource(bgMusic,true,true,0.5f);
		HouseCollisionSource = getAudioSource(HouseCollisionClip,false,false,1f);
		ContainerCollisionSource = getAudioSource(ContainerCollisionClip,false,false,1f);
		SignBoardSource = getAudioSource(SignBoardClip,false,false,0.3f);
		HydrantsSource = getAudioSource(HydrantsClip,false,false,1f);
		TrashCollisionSource = getAudioSource(TrashCollisionClip,false,false,0.5f);
		FenceCollisionSource = getAudioSource(FenceCollisionClip,false,false,0.1f);
		walkSource = getAudioSource(walkClip,false,false,0.1f);
		MailBoxSource = getAudioSource(MailBoxClip,false,false,1f);
		StreetLightsSource = getAudioSource(StreetLightsClip,false,false,1f);
		runSource = getAudioSource(runClip,false,false,0.1f);
		BrickWallCollisionSource = getAudioSource(BrickWallCollisionClip,false,false,0.5f);
		TreeSource = getAudioSource(TreeClip,false,false,1f);
		CarCollisonSource = getAudioSource(CarCollisonClip,false,false,1f);
		MetalFenceSource = getAudioSource(MetalFenceClip,false,false,1f);
		BarrelSource = getAudioSource(BarrelClip,false,false,1f);
		buttonClickSource = getAudioSource(buttonClick,false,false,1f);
		woodenSource = getAudioSource(woodenclip,false,false,1f);
	}

	/// <summary>
	/// Codes 0, 1, 5, 6, 7, 9, 11 and 12 start only when their source is idle, so calling them
	/// every frame lets the clip finish; codes 2, 3, 4, 8 and 13 to 16 restart from the beginning
	/// on each call.
	/// </summary>
	public void playMusic(int animation){
		if (StaticVariables.soundsEnabled) {
			if (animation == 0) {
				if(!HouseCollisionSource.isPlaying)
					HouseCollisionSource.Play ();
			} else if (animation == 1) {
				if(!ContainerCollisionSource.isPlaying)
					ContainerCollisionSource.Play ();
			} else if (animation == 3) {
				
				SignBoardSource.Play ();
			} else if (animation == 4) {
				
				HydrantsSource.Play ();
			} else if (animation == 2) {
				
				TrashCollisionSource.Play ();
			} else if (animation == -1) {
				
				bgMusicAudioSource.Play ();
			} else if (animation == 5) {
				if (!FenceCollisionSource.isPlaying) {
					FenceCollisionSource.Play ();
				}
			} else if (animation == 6) {
				if (!walkSource.isPlaying) {
					walkSource.Play ();
				}
			} else if (animation == 7) {
				if (!runSource.isPlaying) {
					runSource.Play ();
				}
			} else if (animation == 8) {
				
				BrickWallCollisionSource.Play ();
			} else if (animation == 9) {
				if(!MailBoxSource.isPlaying)
					MailBoxSource.Play();
			}else if(animation == 11){
				if(!TreeSource.isPlaying)
					TreeSource.Play();
			}else if(animation == 12){
				if(!CarCollisonSource.isPlaying)
					CarCollisonSource.Play();
			}else if(animation == 13){
					MetalFenceSource.Play();
			}else if(animation == 14){
				StreetLightsSource.Play();
			}else if(animation == 15){
				BarrelSource.Play();
			}else if(animation == 16){
				woodenSource.Play();
			}
		} else if (animation == -2) {
			
			bgMusicAudioSource.Stop ();
		}
			
	}
	/// <summary>
	/// Restarts the click clip on each call, but only when sounds are enabled.
	/// </summary>
	public void playButtonClickSound(){
		if (StaticVariables.soundsEnabled) {
			buttonClickSource.Play ();
		}
	}
	/// <summary>
	/// Stops the fence collision source along with walk and run, whatever soundsEnabled holds.
	/// </summary>
	public void stopWalkingSound(){
		FenceCollisionSource.Stop ();
		walkSource.Stop ();
		runSource.Stop ();
		
	}
}
