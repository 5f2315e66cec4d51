// Bloom Mirage: SpriteBatch draws the scene through this shader into a small target, which the
// game then stretches over the screen with additive blending, so the bright parts glow.

sampler TextureSampler : register(s0);

// Offset, in texture coordinates, of the samples that blur the scene.
float mag;
// Strength of the glow.
float alpha;
// When true, only the bright parts of the scene are kept.
bool hirange;

float4 Bloom(float2 texCoord : TEXCOORD0) : COLOR0
{
    float4 color = tex2D(TextureSampler, texCoord);
    color += tex2D(TextureSampler, texCoord + float2(mag, 0));
    color += tex2D(TextureSampler, texCoord - float2(mag, 0));
    color += tex2D(TextureSampler, texCoord + float2(0, mag));
    color += tex2D(TextureSampler, texCoord - float2(0, mag));
    color /= 5;

    if (hirange)
        color = saturate((color - 0.5) * 2);

    return color * alpha;
}

technique BloomMirage
{
    pass Pass1
    {
        PixelShader = compile ps_2_0 Bloom();
    }
}
