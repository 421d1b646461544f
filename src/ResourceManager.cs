/*
 * The cache key is the path alone, so a later call with another type or resourceType gets the
 * first cached object. A failed load that is cached keeps its null content, and later calls return
 * that null without loading again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 从 Resources 加载资源（路径不带扩展名）。needCached 的资源留在缓存里，以后直接返回。
/// 加载失败不报错，返回的 content 为 null。
/// </summary>
public class ResourceManager : Singleton<ResourceManager>
{
    private Dictionary<string, ResourceObj> m_cachedResources = new Dictionary<string, ResourceObj>();

    public ResourceObj GetResource(string fullPathInResources, Type resourceContentType, enResourceType resourceType, bool needCached = false, bool unloadBelongedAssetBundleAfterLoaded = false)
    {
        ResourceObj resource;
        if (m_cachedResources.TryGetValue(fullPathInResources, out resource))
        {
            return resource;
        }

        resource = new ResourceObj();
        resource.content = Resources.Load(fullPathInResources, resourceContentType);
        if (needCached)
        {
            m_cachedResources[fullPathInResources] = resource;
        }
        return resource;
    }
}
