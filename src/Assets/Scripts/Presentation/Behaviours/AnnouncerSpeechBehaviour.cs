/*
 * Runs a tutorial announcer: a Spine character plays its appear animation and then loops through
 * idles, while a speech cloud scales in and the speech text fades in letter by letter. The game
 * entity's announcer listener and CreateListeners both feed text into OnTutorialAnnouncer, which
 * builds a DOTween sequence whose callback starts the fade coroutine. The state field links the
 * coroutine to the continue button: the first press while speaking shows the whole text, and a
 * press once finished moves the tutorial on.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Entitas;
using Spine;
using Spine.Unity;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class AnnouncerSpeechBehaviour : MonoBehaviour, IEventListener, ITutorialAnnouncerListener
{
    [SerializeField] TutorialNextStepBehaviour nextTutorialStep;
    [SerializeField] TextMeshProUGUI speechTextMesh;
    [SerializeField] Transform cloud;
    [SerializeField] float cloudShowDuration;
    [SerializeField] SkeletonGraphic animation;
    [SerializeField] AnimationReferenceAsset appear;
    [SerializeField] AnimationReferenceAsset idle;
    [SerializeField] List<AnimationReferenceAsset> customIdle;
    [SerializeField] Button continueButton;
    
    GameEntity gameEntity;
    AnimationReferenceAsset pastRandomIdle;
    
    /// <summary>
    /// Alpha added to each fading character on each pass, derived from speechSpeed.
    /// </summary>
    byte fadeSteps;
    
    enum SpeechState
    {
        None,
        Speak,
        Finish
    }
    /// <summary>
    /// Speak while text is appearing, Finish once it is fully visible, None after the tutorial has
    /// been advanced.
    /// </summary>
    SpeechState state;
    
    Sequence sequence;
    
    [SerializeField] float speechSpeed = 5f;

    public void CreateListeners(IEntity entity)
    {
        gameEntity = (GameEntity) entity;
        gameEntity.AddTutorialAnnouncerListener(this);

        // Clears the text and collapses the cloud so the intro starts from nothing before the
        // first speech is shown.
        speechTextMesh.text = string.Empty;
        cloud.localScale = Vector3.zero;
        OnTutorialAnnouncer(gameEntity, gameEntity.tutorialAnnouncer.speech);

        // Whenever a track entry ends, queues idle, a random custom idle and idle again, so the
        // end of that chain fires this handler again and the idle cycle keeps going.
        animation.AnimationState.End +=
            delegate
            {
                animation.AnimationState.AddAnimation(0, idle, false, 0);
                animation.AnimationState.AddAnimation(0, GetRandomCustomIdle(), false, 0);
                animation.AnimationState.AddAnimation(0, idle, false, 0);
            };

        animation.AnimationState.SetAnimation(0, appear, false);
    }

    public void DestroyListeners()
    {
        gameEntity.RemoveTutorialAnnouncerListener(this);
        
        sequence.Kill();
    }

    public void OnTutorialAnnouncer(GameEntity entity, string speech)
    {
        Services.sharedInstance.SoundService.PlaySoundTutorialCharacter(cloudShowDuration);
        
        speechTextMesh.text = speech;
        // Hides the whole text; the coroutine then raises it per character through vertex alpha.
        speechTextMesh.alpha = 0;
        
        sequence = DOTween.Sequence();

        // With cloudShowDuration 0.3, the cloud waits 0.3s, grows over 0.3s, and the text starts
        // fading at about 0.6s.
        sequence.PrependInterval(cloudShowDuration);
        sequence.Append(cloud.DOScale(Vector3.one, cloudShowDuration).SetEase(Ease.OutBack));
        sequence.AppendCallback(()
                                    =>
                                {
                                    StartCoroutine(AnimateVertexColors(0));
                                });       

        state = SpeechState.Speak;
    }

    public void ContinueButtonAction()
    {
        switch (state)
        {
            // A press while speaking skips the fade by showing all text at once.
            case SpeechState.Speak:
                state = SpeechState.Finish;
                speechTextMesh.alpha = 1;
                break;
            case SpeechState.Finish:
                state = SpeechState.None;
                nextTutorialStep.NextTutorialStep();
                break;
        }
    }

    AnimationReferenceAsset GetRandomCustomIdle()
    {
        // customIdle must hold at least one entry; with exactly one it is returned every time.
        int idleIndex = Random.Range(0, customIdle.Count);
        // Rerolls until the pick differs from the previous one, so the same custom idle never
        // plays twice in a row.
        if (pastRandomIdle != null && customIdle.Count > 1)
        {
            do
            {
                idleIndex = Random.Range(0, customIdle.Count);
            } while (pastRandomIdle == customIdle[idleIndex]);
        }
        
        pastRandomIdle = customIdle[idleIndex];
        
        return customIdle[idleIndex];
    }

    IEnumerator AnimateVertexColors(float delay)
    {
        yield return new WaitForSeconds(delay);

        speechTextMesh.ForceMeshUpdate();

        TMP_TextInfo textInfo = speechTextMesh.textInfo;

        int currentCharacter = 0;
        int startingCharacterRange = currentCharacter;
        bool isRangeMax = false;
        Color color = Color.white;

        while (!isRangeMax)
        {
            int characterCount = textInfo.characterCount;
            
            // With speechSpeed 5, the step is 255/5 = 51, so a character goes 0, 51, 102, 153,
            // 204, 255 and is fully shown after five passes; Max keeps the step at least 1.
            fadeSteps = (byte) Mathf.Max(1, 255 / speechSpeed);
            
            // Every character from the first not yet complete up to the newest revealed one gets
            // brighter on each pass, so several characters fade at once in a trailing wave.
            for (int i = startingCharacterRange; i < currentCharacter + 1; i++)
            {
                if (!textInfo.characterInfo[i].isVisible) continue;

                int materialIndex = textInfo.characterInfo[i].materialReferenceIndex;

                var newVertexColors = textInfo.meshInfo[materialIndex].colors32;

                int vertexIndex = textInfo.characterInfo[i].vertexIndex;
                // Adds the step in int and clamps before the byte cast, so 204 + 51 stays at 255
                // instead of wrapping.
                byte alpha = (byte) Mathf.Clamp(newVertexColors[vertexIndex + 0].a + fadeSteps, 0, 255);
                
                newVertexColors[vertexIndex + 0].a = alpha;
                newVertexColors[vertexIndex + 1].a = alpha;
                newVertexColors[vertexIndex + 2].a = alpha;
                newVertexColors[vertexIndex + 3].a = alpha;

                newVertexColors[vertexIndex + 0] *= color;
                newVertexColors[vertexIndex + 1] *= color;
                newVertexColors[vertexIndex + 2] *= color;
                newVertexColors[vertexIndex + 3] *= color;

                if (alpha == 255)
                {
                    startingCharacterRange += 1;

                    // Once the completed count reaches the character count, the text's own alpha
                    // is set to 1 and the loop ends.
                    if (startingCharacterRange == characterCount)
                    {
                        speechTextMesh.alpha = 1;
                        speechTextMesh.UpdateVertexData(TMP_VertexDataUpdateFlags.Colors32);
                        speechTextMesh.ForceMeshUpdate();
                        
                        currentCharacter = 0;
                        startingCharacterRange = 0;
                        isRangeMax = true;
                    }
                }
            }
            
            speechTextMesh.UpdateVertexData(TMP_VertexDataUpdateFlags.Colors32);

            // Reveals one more character per pass until the last one.
            if (currentCharacter + 1 < characterCount)
            {
                currentCharacter += 1;
            }

            yield return new WaitForSeconds(0f);
        }

        // Does not overwrite None if the button already advanced the tutorial.
        if (state == SpeechState.Speak)
        {
            state = SpeechState.Finish;
        }
    }
}
