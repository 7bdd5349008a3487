using Xunit;

// 静的な設定やデータファイルを共有するため、テストは順に実行する
[assembly: CollectionBehavior(DisableTestParallelization = true)]
