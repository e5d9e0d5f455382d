/// <summary>The same bystander AI, under the name some levels use.</summary>
public class EvacuationAI1 : EvacuationAI
{
}
